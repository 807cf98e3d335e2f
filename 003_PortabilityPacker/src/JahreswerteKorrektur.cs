/*
 * Loads an employee's DateAbrech and three pairs of amounts (Auszahlung, Korrekturen, Vorschuss)
 * from the employee's miscellaneous information into fields, each pair being an Out value and a
 * Sum value. Initialize(Employee) stores the employee and then runs the protected Initialize,
 * which reads through _employee and so needs it set first. Dispose releases the six amount fields.
 */
using System;
using XMLEasyDoc_METHODS;

using LgStdObjectModel;

internal class JahreswerteKorrektur : IDisposable
{
  protected Employee _employee;

  protected bool _isInitialized;

  protected DateTime _dateAbrech;

  /// <summary>
  /// Each Out/Sum pair is filled by Initialize through op_Assign and released by Dispose(bool).
  /// </summary>
  protected readonly ExactFloat _auszahlung;
  protected readonly ExactFloat _auszahlungSumAnnually;
  protected readonly ExactFloat _korrekturen;
  protected readonly ExactFloat _korrekturenSumAnnually;
  protected readonly ExactFloat _vorschuss;
  protected readonly ExactFloat _vorschussSumAnnually;

  /// <summary>
  /// A null _employee makes the first call throw. _isInitialized becomes true only after all six
  /// values have been assigned.
  /// </summary>
  protected void Initialize()
  {
    DateTime dateAbrech =
      this._employee.GetMiscellaneousInformation().GetDateAbrech();
    this._dateAbrech = dateAbrech;

    ExactFloat auszahlung = default(ExactFloat);
    // The getter fills a local temporary through ref. The using block then disposes that temporary
    // once its value has been assigned to the field.
    this._employee.GetMiscellaneousInformation().GetOutAuszahlung(ref auszahlung);
    using (auszahlung) {
      this._auszahlung.op_Assign(auszahlung);
    }

    ExactFloat auszahlungSum = default(ExactFloat);
    this._employee.GetMiscellaneousInformation().GetSumAuszahlung(ref auszahlungSum);
    using (auszahlungSum) {
      this._auszahlungSumAnnually.op_Assign(auszahlungSum);
    }

    ExactFloat korrekturen = default(ExactFloat);
    this._employee.GetMiscellaneousInformation().GetOutKorrekturen(ref korrekturen);
    using (korrekturen) {
      this._korrekturen.op_Assign(korrekturen);
    }

    ExactFloat korrekturenSum = default(ExactFloat);
    this._employee.GetMiscellaneousInformation().GetSumKorrekturen(ref korrekturenSum);
    using (korrekturenSum) {
      this._korrekturenSumAnnually.op_Assign(korrekturenSum);
    }

    ExactFloat vorschuss = default(ExactFloat);
    this._employee.GetMiscellaneousInformation().GetOutVorschuss(ref vorschuss);
    using (vorschuss) {
      this._vorschuss.op_Assign(vorschuss);
    }

    ExactFloat vorschussSum = default(ExactFloat);
    this._employee.GetMiscellaneousInformation().GetSumVorschuss(ref vorschussSum);
    using (vorschussSum) {
      this._vorschussSumAnnually.op_Assign(vorschussSum);
    }

    this._isInitialized = true;
  }

  public void Initialize(Employee employee)
  {
    this._employee = employee;
    Initialize();
  }

  public void ReleaseResources()
  {
  }

  protected virtual void Dispose(bool isDisposing)
  {
    // The nested try/finally blocks make each later Dispose run even if an earlier one throws.
    // Fields are released in reverse of their declaration order.
    if (isDisposing) {
      try {
        this._vorschussSumAnnually.Dispose();
      } finally {
        try {
          this._vorschuss.Dispose();
        } finally {
          try {
            this._korrekturenSumAnnually.Dispose();
          } finally {
            try {
              this._korrekturen.Dispose();
            } finally {
              try {
                this._auszahlungSumAnnually.Dispose();
              } finally {
                this._auszahlung.Dispose();
              }
            }
          }
        }
      }
    }
  }

  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
   }
}
