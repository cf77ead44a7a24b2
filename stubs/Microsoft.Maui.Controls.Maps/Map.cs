// Stands in for Microsoft.Maui.Controls.Maps.Map, Pin and PinType of the Microsoft.Maui.Controls.Maps package.
// A plain View: the map renderer is a device's part, so nothing is drawn; items become pins through the template.
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Maps;

namespace Microsoft.Maui.Controls.Maps
{
	/// <summary>What a pin marks.</summary>
	public enum PinType
	{
		Generic,
		Place
	}

	/// <summary>A marker at a location on the map.</summary>
	public class Pin : Element, IMapPin
	{
		public static readonly BindableProperty LabelProperty = BindableProperty.Create(nameof(Label), typeof(string), typeof(Pin), default(string));
		public static readonly BindableProperty AddressProperty = BindableProperty.Create(nameof(Address), typeof(string), typeof(Pin), default(string));
		public static readonly BindableProperty LocationProperty = BindableProperty.Create(nameof(Location), typeof(Location), typeof(Pin), default(Location));
		public static readonly BindableProperty TypeProperty = BindableProperty.Create(nameof(Type), typeof(PinType), typeof(Pin), PinType.Generic);

		public string Label
		{
			get => (string)GetValue(LabelProperty);
			set => SetValue(LabelProperty, value);
		}

		public string Address
		{
			get => (string)GetValue(AddressProperty);
			set => SetValue(AddressProperty, value);
		}

		public Location Location
		{
			get => (Location)GetValue(LocationProperty);
			set => SetValue(LocationProperty, value);
		}

		public PinType Type
		{
			get => (PinType)GetValue(TypeProperty);
			set => SetValue(TypeProperty, value);
		}
	}

	/// <summary>
	/// A map view. Each item of ItemsSource becomes a pin made by ItemTemplate, with the item as its
	/// binding context and the map as its parent; Pins holds them for the handler to draw.
	/// </summary>
	public class Map : View
	{
		public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(Map), null,
			propertyChanged: (b, o, n) => ((Map)b).OnItemsSourceChanged((IEnumerable)o, (IEnumerable)n));
		public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(Map), null,
			propertyChanged: (b, o, n) => ((Map)b).CreatePins());
		public static readonly BindableProperty MapTypeProperty = BindableProperty.Create(nameof(MapType), typeof(MapType), typeof(Map), MapType.Street);

		readonly List<Pin> _parentedPins = new();

		public Map()
		{
			Pins.CollectionChanged += OnPinsChanged;
		}

		public IEnumerable ItemsSource
		{
			get => (IEnumerable)GetValue(ItemsSourceProperty);
			set => SetValue(ItemsSourceProperty, value);
		}

		public DataTemplate ItemTemplate
		{
			get => (DataTemplate)GetValue(ItemTemplateProperty);
			set => SetValue(ItemTemplateProperty, value);
		}

		public MapType MapType
		{
			get => (MapType)GetValue(MapTypeProperty);
			set => SetValue(MapTypeProperty, value);
		}

		public ObservableCollection<Pin> Pins { get; } = new();

		void OnItemsSourceChanged(IEnumerable oldItems, IEnumerable newItems)
		{
			if (oldItems is INotifyCollectionChanged oldObservable)
				oldObservable.CollectionChanged -= OnItemsChanged;
			if (newItems is INotifyCollectionChanged newObservable)
				newObservable.CollectionChanged += OnItemsChanged;
			CreatePins();
		}

		void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e) => CreatePins();

		void CreatePins()
		{
			Pins.Clear();
			if (ItemsSource is null || ItemTemplate is null)
				return;
			foreach (var item in ItemsSource)
			{
				var pin = (Pin)ItemTemplate.CreateContent();
				pin.BindingContext = item;
				Pins.Add(pin);
			}
		}

		void OnPinsChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// Clear reports no old items, so the pins parented here are compared with the list instead.
			foreach (var pin in _parentedPins.Except(Pins).ToList())
			{
				RemoveLogicalChild(pin);
				_parentedPins.Remove(pin);
			}
			foreach (var pin in Pins.Except(_parentedPins).ToList())
			{
				AddLogicalChild(pin);
				_parentedPins.Add(pin);
			}
		}
	}
}
