/*
 * Reads the fields of one refund rate record through one-line getters, each mapped to a fixed key
 * of the wrapped data object. Whole numbers come back as int, and dates and user names are
 * returned directly. ExactFloat rates are written into a ref argument. The numbered getters form
 * tiers: the U1 sets run from 1 to 4 and the U2 sets from 1 to 3.
 */
using System;

public class HealthInsuranceRefundRateInformation : IDisposable
{
  /// <summary>
  /// Only the constructor assigns this field. Every getter goes back to the data object on each
  /// call, so nothing is cached here.
  /// </summary>
  private ILgDataObject _data;

  public HealthInsuranceRefundRateInformation(ILgDataObject data) => this._data = data;

  /// <summary>
  /// Key names differ from the method names here: UmlageNr reads ID_KSatzUmlage, and BesitzerNr
  /// reads ID_Besitzer.
  /// </summary>
  public int GetUmlageNr() => this._data.Get_long("ID_KSatzUmlage");

  public int GetBesitzerNr() => this._data.Get_long("ID_Besitzer");

  /// <summary>
  /// The three dates UmlageAb, ErstelltAm and GeaendertAm are each read from the key with the same
  /// name.
  /// </summary>
  public DateTime GetUmlageAb() => this._data.Get_datetime("UmlageAb");

  public DateTime GetErstelltAm() => this._data.Get_datetime("ErstelltAm");

  public DateTime GetGeaendertAm() => this._data.Get_datetime("GeaendertAm");

  public string GetUserErstellt() => this._data.Get_StringPtr("UserErstellt");

  public string GetUserGeaendert() => this._data.Get_StringPtr("UserGeaendert");

  /// <summary>
  /// Keys in this block start with a lowercase proz while the method names use Proz. Any key must
  /// match this exact spelling.
  /// </summary>
  public int GetProzLFZGErstatt1_U1() => this._data.Get_long("prozLFZGErstatt1_U1");

  public int GetProzLFZGErstatt2_U1() => this._data.Get_long("prozLFZGErstatt2_U1");

  public int GetProzLFZGErstatt3_U1() => this._data.Get_long("prozLFZGErstatt3_U1");

  public int GetProzLFZGErstatt4_U1() => this._data.Get_long("prozLFZGErstatt4_U1");

  /// <summary>
  /// U2 stops at tier 3, so there is no fourth prozLFZGErstatt getter for it.
  /// </summary>
  public int GetProzLFZGErstatt1_U2() => this._data.Get_long("prozLFZGErstatt1_U2");

  public int GetProzLFZGErstatt2_U2() => this._data.Get_long("prozLFZGErstatt2_U2");

  public int GetProzLFZGErstatt3_U2() => this._data.Get_long("prozLFZGErstatt3_U2");

  /// <summary>
  /// LFZGErstattBisBBG and LFZGErstattSVAG follow the same tier layout: four U1 keys and three U2
  /// keys, all read as int.
  /// </summary>
  public int GetLFZGErstattBisBBG1_U1() => this._data.Get_long("LFZGErstattBisBBG1_U1");

  public int GetLFZGErstattBisBBG2_U1() => this._data.Get_long("LFZGErstattBisBBG2_U1");

  public int GetLFZGErstattBisBBG3_U1() => this._data.Get_long("LFZGErstattBisBBG3_U1");

  public int GetLFZGErstattBisBBG4_U1() => this._data.Get_long("LFZGErstattBisBBG4_U1");

  public int GetLFZGErstattBisBBG1_U2() => this._data.Get_long("LFZGErstattBisBBG1_U2");

  public int GetLFZGErstattBisBBG2_U2() => this._data.Get_long("LFZGErstattBisBBG2_U2");

  public int GetLFZGErstattBisBBG3_U2() => this._data.Get_long("LFZGErstattBisBBG3_U2");

  public int GetLFZGErstattSVAG1_U1() => this._data.Get_long("LFZGErstattSVAG1_U1");

  public int GetLFZGErstattSVAG2_U1() => this._data.Get_long("LFZGErstattSVAG2_U1");

  public int GetLFZGErstattSVAG3_U1() => this._data.Get_long("LFZGErstattSVAG3_U1");

  public int GetLFZGErstattSVAG4_U1() => this._data.Get_long("LFZGErstattSVAG4_U1");

  public int GetLFZGErstattSVAG1_U2() => this._data.Get_long("LFZGErstattSVAG1_U2");

  public int GetLFZGErstattSVAG2_U2() => this._data.Get_long("LFZGErstattSVAG2_U2");

  public int GetLFZGErstattSVAG3_U2() => this._data.Get_long("LFZGErstattSVAG3_U2");

  /// <summary>
  /// From here on, values are ExactFloat and are filled into d through Get_ExactFloat instead of
  /// being returned.
  /// </summary>
  public void GetProzU1ErstattSatz1(ref ExactFloat d)
  {
    this._data.Get_ExactFloat(ref d, "prozU1ErstattSatz1");
  }

  public void GetProzU1ErstattSatz2(ref ExactFloat d)
  {
    this._data.Get_ExactFloat(ref d, "prozU1ErstattSatz2");
  }

  public void GetProzU1ErstattSatz3(ref ExactFloat d)
  {
    this._data.Get_ExactFloat(ref d, "prozU1ErstattSatz3");
  }

  public void GetProzU1ErstattSatz4(ref ExactFloat d)
  {
    this._data.Get_ExactFloat(ref d, "prozU1ErstattSatz4");
  }

  /// <summary>
  /// The Erstattung keys mirror the ErstattSatz keys tier for tier, with four tiers for U1.
  /// </summary>
  public void GetProzU1Erstattung1(ref ExactFloat d)
  {
    this._data.Get_ExactFloat(ref d, "prozU1Erstattung1");
  }

  public void GetProzU1Erstattung2(ref ExactFloat d)
  {
    this._data.Get_ExactFloat(ref d, "prozU1Erstattung2");
  }

  public void GetProzU1Erstattung3(ref ExactFloat d)
  {
    this._data.Get_ExactFloat(ref d, "prozU1Erstattung3");
  }

  public void GetProzU1Erstattung4(ref ExactFloat d)
  {
    this._data.Get_ExactFloat(ref d, "prozU1Erstattung4");
  }

  /// <summary>
  /// U2 again has three tiers for both ErstattSatz and Erstattung.
  /// </summary>
  public void GetProzU2ErstattSatz1(ref ExactFloat d)
  {
    this._data.Get_ExactFloat(ref d, "prozU2ErstattSatz1");
  }

  public void GetProzU2ErstattSatz2(ref ExactFloat d)
  {
    this._data.Get_ExactFloat(ref d, "prozU2ErstattSatz2");
  }

  public void GetProzU2ErstattSatz3(ref ExactFloat d)
  {
    this._data.Get_ExactFloat(ref d, "prozU2ErstattSatz3");
  }

  public void GetProzU2Erstattung1(ref ExactFloat d)
  {
    this._data.Get_ExactFloat(ref d, "prozU2Erstattung1");
  }

  public void GetProzU2Erstattung2(ref ExactFloat d)
  {
    this._data.Get_ExactFloat(ref d, "prozU2Erstattung2");
  }

  public void GetProzU2Erstattung3(ref ExactFloat d)
  {
    this._data.Get_ExactFloat(ref d, "prozU2Erstattung3");
  }

  /// <summary>
  /// This method is empty, so disposing the wrapper leaves the data object alone.
  /// </summary>
  protected virtual void Dispose(bool disposing)
  {
  }

  public void Dispose()
  {
    this.Dispose(true);
    GC.SuppressFinalize(this);
  }
}
