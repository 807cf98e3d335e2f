/*
 * Plain summary of one employee version, filled from an MPers row by the employee list queries.
 */
using System;

public class MA
{
    public int MitarbeiterNr;
    public DateTime DateWritten;
    public string PersNr;
    public string Name;
    public string Vorname;
    public DateTime DateAustritt;
    /// <summary>
    /// These hold the row's lID_SWMAFather and lID_SWMASohn values as read.
    /// </summary>
    public int SWMAVater;
    public int SWMASohn;
}
