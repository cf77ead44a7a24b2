/*
 * Defines a flat list of string constants under a shared BehavioralHealth_ prefix, each made with
 * nameof so that its value is exactly its own identifier. The class holds no state and runs no
 * code. Callers refer to these names instead of typing the literal text, so a misspelled key fails
 * to compile rather than quietly matching nothing. Because the value equals the name, renaming a
 * constant also changes the string it carries.
 */
namespace Bradadex.Member.Mobile.Resources.Strings.BehavioralHealth;

/// <summary>
/// The class is static, so it cannot be created. All members are const, so the compiler copies
/// their values into every assembly that uses them. After a value changes, those assemblies must be
/// rebuilt before they see the new string.
/// </summary>
public static class BehavioralHealthResourcesKeys
{
    /// <summary>
    /// Members are in ordinal order, and digits sort before letters. That is why the three
    /// digit-led keys come first. It is also why the 10 entry comes before the 5 entry: the
    /// character "1" sorts before "5", even though 5 is the smaller number.
    /// </summary>
    public const string BehavioralHealth_10_Plus_AgeRequirement = nameof(BehavioralHealth_10_Plus_AgeRequirement);
    public const string BehavioralHealth_5_Plus_AgeRequirement = nameof(BehavioralHealth_5_Plus_AgeRequirement);
    public const string BehavioralHealth_7_DaysAWeek = nameof(BehavioralHealth_7_DaysAWeek);
    /// <summary>
    /// From here on, most keys follow the form BehavioralHealth_&lt;group&gt;_&lt;role&gt;. A role
    /// is something like Header, Overview, Subheader or AppointmentTimeframe, and multi-part text
    /// adds a _LineN suffix.
    /// </summary>
    public const string BehavioralHealth_Amwell_AppointmentTimeframe = nameof(BehavioralHealth_Amwell_AppointmentTimeframe);
    public const string BehavioralHealth_Amwell_ConnectText = nameof(BehavioralHealth_Amwell_ConnectText);
    public const string BehavioralHealth_Amwell_Details_Line1 = nameof(BehavioralHealth_Amwell_Details_Line1);
    public const string BehavioralHealth_Amwell_Details_Line2 = nameof(BehavioralHealth_Amwell_Details_Line2);
    public const string BehavioralHealth_Amwell_ServiceDescription = nameof(BehavioralHealth_Amwell_ServiceDescription);
    public const string BehavioralHealth_Amwell_Subheader = nameof(BehavioralHealth_Amwell_Subheader);
    public const string BehavioralHealth_Amwell_Title = nameof(BehavioralHealth_Amwell_Title);
    /// <summary>
    /// WhatToExpect lines count up from 1 with no gaps. Adding a line means adding a constant with
    /// the next number in the same group.
    /// </summary>
    public const string BehavioralHealth_Amwell_WhatToExpect_Line1 = nameof(BehavioralHealth_Amwell_WhatToExpect_Line1);
    public const string BehavioralHealth_Amwell_WhatToExpect_Line2 = nameof(BehavioralHealth_Amwell_WhatToExpect_Line2);
    public const string BehavioralHealth_Amwell_WhatToExpect_Line3 = nameof(BehavioralHealth_Amwell_WhatToExpect_Line3);
    /// <summary>
    /// The number of WhatToExpect lines varies by group: three in the previous group, four here,
    /// and five in a later one. No shared count holds across groups.
    /// </summary>
    public const string BehavioralHealth_AptiHealth_Header = nameof(BehavioralHealth_AptiHealth_Header);
    public const string BehavioralHealth_AptiHealth_Overview = nameof(BehavioralHealth_AptiHealth_Overview);
    public const string BehavioralHealth_AptiHealth_WhatToExpect_Line1 = nameof(BehavioralHealth_AptiHealth_WhatToExpect_Line1);
    public const string BehavioralHealth_AptiHealth_WhatToExpect_Line2 = nameof(BehavioralHealth_AptiHealth_WhatToExpect_Line2);
    public const string BehavioralHealth_AptiHealth_WhatToExpect_Line3 = nameof(BehavioralHealth_AptiHealth_WhatToExpect_Line3);
    public const string BehavioralHealth_AptiHealth_WhatToExpect_Line4 = nameof(BehavioralHealth_AptiHealth_WhatToExpect_Line4);
    public const string BehavioralHealth_Array_AppointmentTimeframe = nameof(BehavioralHealth_Array_AppointmentTimeframe);
    public const string BehavioralHealth_Array_Header = nameof(BehavioralHealth_Array_Header);
    public const string BehavioralHealth_Array_Overview = nameof(BehavioralHealth_Array_Overview);
    public const string BehavioralHealth_Array_ServiceDescription = nameof(BehavioralHealth_Array_ServiceDescription);
    public const string BehavioralHealth_Array_WhatToExpect_Line1 = nameof(BehavioralHealth_Array_WhatToExpect_Line1);
    public const string BehavioralHealth_Array_WhatToExpect_Line2 = nameof(BehavioralHealth_Array_WhatToExpect_Line2);
    public const string BehavioralHealth_Array_WhatToExpect_Line3 = nameof(BehavioralHealth_Array_WhatToExpect_Line3);
    /// <summary>
    /// The suffix here repeats the prefix, and no group segment sits between them. This key stands
    /// alone rather than belonging to any group.
    /// </summary>
    public const string BehavioralHealth_BehavioralHealth = nameof(BehavioralHealth_BehavioralHealth);
    public const string BehavioralHealth_Brave_AppointmentTimeframe = nameof(BehavioralHealth_Brave_AppointmentTimeframe);
    public const string BehavioralHealth_Brave_Header = nameof(BehavioralHealth_Brave_Header);
    public const string BehavioralHealth_Brave_Overview = nameof(BehavioralHealth_Brave_Overview);
    public const string BehavioralHealth_Brave_WhatToExpect_Line1 = nameof(BehavioralHealth_Brave_WhatToExpect_Line1);
    public const string BehavioralHealth_Brave_WhatToExpect_Line2 = nameof(BehavioralHealth_Brave_WhatToExpect_Line2);
    public const string BehavioralHealth_Brave_WhatToExpect_Line3 = nameof(BehavioralHealth_Brave_WhatToExpect_Line3);
    public const string BehavioralHealth_Brave_WhatToExpect_Line4 = nameof(BehavioralHealth_Brave_WhatToExpect_Line4);
    /// <summary>
    /// This is the highest-numbered WhatToExpect line, at Line5.
    /// </summary>
    public const string BehavioralHealth_Brave_WhatToExpect_Line5 = nameof(BehavioralHealth_Brave_WhatToExpect_Line5);
    /// <summary>
    /// Here the role comes before the group, the reverse of the Details_LineN keys near the top.
    /// The result is a different string, so neither one can replace the other.
    /// </summary>
    public const string BehavioralHealth_Details_Amwell = nameof(BehavioralHealth_Details_Amwell);
    /// <summary>
    /// Keys from here on mostly carry no group segment. Apart from the remaining two groups, they
    /// are single names shared across the section.
    /// </summary>
    public const string BehavioralHealth_Multilingual = nameof(BehavioralHealth_Multilingual);
    public const string BehavioralHealth_Ophelia_Header = nameof(BehavioralHealth_Ophelia_Header);
    public const string BehavioralHealth_Ophelia_Overview = nameof(BehavioralHealth_Ophelia_Overview);
    public const string BehavioralHealth_Ophelia_WhatToExpect_Line1 = nameof(BehavioralHealth_Ophelia_WhatToExpect_Line1);
    public const string BehavioralHealth_Ophelia_WhatToExpect_Line2 = nameof(BehavioralHealth_Ophelia_WhatToExpect_Line2);
    public const string BehavioralHealth_Ophelia_WhatToExpect_Line3 = nameof(BehavioralHealth_Ophelia_WhatToExpect_Line3);
    public const string BehavioralHealth_Ophelia_WhatToExpect_Line4 = nameof(BehavioralHealth_Ophelia_WhatToExpect_Line4);
    public const string BehavioralHealth_Schedule_Visit = nameof(BehavioralHealth_Schedule_Visit);
    public const string BehavioralHealth_Valera_Description = nameof(BehavioralHealth_Valera_Description);
    public const string BehavioralHealth_Valera_Overview = nameof(BehavioralHealth_Valera_Overview);
    public const string BehavioralHealth_Valera_Subheader = nameof(BehavioralHealth_Valera_Subheader);
    public const string BehavioralHealth_Valera_WhatToExpect_Line1 = nameof(BehavioralHealth_Valera_WhatToExpect_Line1);
    public const string BehavioralHealth_Valera_WhatToExpect_Line2 = nameof(BehavioralHealth_Valera_WhatToExpect_Line2);
    public const string BehavioralHealth_Valera_WhatToExpect_Line3 = nameof(BehavioralHealth_Valera_WhatToExpect_Line3);
    /// <summary>
    /// This key sorts after the Valera group because "e" follows "a" at the second letter. New keys
    /// should be placed by the same ordinal comparison.
    /// </summary>
    public const string BehavioralHealth_Vendor_PillText = nameof(BehavioralHealth_Vendor_PillText);
    public const string BehavioralHealth_Video_Appointment = nameof(BehavioralHealth_Video_Appointment);
    /// <summary>
    /// This unnumbered WhatToExpect key has no group segment. It is separate from every group's
    /// numbered WhatToExpect_LineN key and does not share a value with any of them.
    /// </summary>
    public const string BehavioralHealth_WhatToExpect = nameof(BehavioralHealth_WhatToExpect);
}
