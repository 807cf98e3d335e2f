/// <summary>
/// Column names of the raw table KassenUml (fund levies) that are read by name.
/// </summary>
public static class LgRawTablesFields
{
    /// <summary>
    /// U1 has four numbered refund columns and four numbered rate columns, while U2 has three of
    /// each, so code that builds these names from a number needs a separate count for each.
    /// </summary>
    public const string KassenUmlColNameProzU1Erstattung1 = "prozU1Erstattung1";
    public const string KassenUmlColNameProzU1Erstattung2 = "prozU1Erstattung2";
    public const string KassenUmlColNameProzU1Erstattung3 = "prozU1Erstattung3";
    public const string KassenUmlColNameProzU1Erstattung4 = "prozU1Erstattung4";
    /// <summary>
    /// The values are the exact column names of KassenUml, so renaming a column in the schema means
    /// changing the matching constant here.
    /// </summary>
    public const string KassenUmlColNameProzU1Satz1 = "prozU1Satz1";
    public const string KassenUmlColNameProzU1Satz2 = "prozU1Satz2";
    public const string KassenUmlColNameProzU1Satz3 = "prozU1Satz3";
    public const string KassenUmlColNameProzU1Satz4 = "prozU1Satz4";
    public const string KassenUmlColNameProzU2Erstattung1 = "prozU2Erstattung1";
    public const string KassenUmlColNameProzU2Erstattung2 = "prozU2Erstattung2";
    public const string KassenUmlColNameProzU2Erstattung3 = "prozU2Erstattung3";
    public const string KassenUmlColNameProzU2Satz1 = "prozU2Satz1";
    public const string KassenUmlColNameProzU2Satz2 = "prozU2Satz2";
    public const string KassenUmlColNameProzU2Satz3 = "prozU2Satz3";
}
