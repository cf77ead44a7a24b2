namespace Bradadex.Member.Mobile.Models.PrimaryCareProvider;

/// <summary>
/// What the PCP search page keeps between visits: the entered fields, the search model, the page
/// data sent back by the results and the report of the search.
/// </summary>
public class PCPAppDataObject
{
    public string State { get; set; }

    public string County { get; set; }

    public string City { get; set; }

    public string ZipCode { get; set; }

    public PCPSearchModel PCPSearchModel { get; set; } = new();

    /// <summary>
    /// True when the search options must be validated again on the next return to the page.
    /// </summary>
    public bool IsValidatedReSearchOptions { get; set; }

    public object PageData { get; set; }

    public PCPSearchReport Report { get; } = new();
}

/// <summary>
/// The search a PCP report is made for.
/// </summary>
public class PCPSearchReport
{
    public PCPSearchModel PCPSearchModel { get; set; }
}
