/*
 * Copies an employee's settlement date and six ExactFloat amounts (current and annual-sum values
 * for Auszahlung, Korrekturen and Vorschuss) from the employee's miscellaneous information into
 * fields this object owns. Initialize(employee) must run first: it stores the employee, then
 * fetches each amount through a temporary that a getter fills by ref, assigns into the matching
 * field and disposes. Dispose later releases the six owned fields.
 */
using System;

namespace LgPro.ReportFactory
{
    internal class JahreswerteKorrektur : IDisposable
    {
        protected Employee _employee;
        /// <summary>
        /// Set to true only after every fetch and assignment has completed, so it stays false if
        /// any step throws.
        /// </summary>
        protected bool _isInitialized = false;
        protected DateTime _dateAbrech;
        /// <summary>
        /// Created once and overwritten in place through op_Assign rather than replaced, so each
        /// field stays owned by this object until Dispose(bool) releases it.
        /// </summary>
        protected readonly ExactFloat _auszahlung = new ExactFloat();
        protected readonly ExactFloat _auszahlungSumAnnually = new ExactFloat();
        protected readonly ExactFloat _korrekturen = new ExactFloat();
        protected readonly ExactFloat _korrekturenSumAnnually = new ExactFloat();
        protected readonly ExactFloat _vorschuss = new ExactFloat();
        protected readonly ExactFloat _vorschussSumAnnually = new ExactFloat();
        
        /// <summary>
        /// Requires _employee to be set; with null, the first GetMiscellaneousInformation call
        /// throws a NullReferenceException before any field changes.
        /// </summary>
        protected void Initialize()
        {
            ExactFloat outVorschussSumAnnually = new ExactFloat();
            ExactFloat outVorschuss = new ExactFloat();
            ExactFloat sumKorrekturenAnnually = new ExactFloat();
            ExactFloat outKorrekturen = new ExactFloat();
            ExactFloat sumAuszahlungAnnually = new ExactFloat();
            ExactFloat outAuszahlung = new ExactFloat();
            _dateAbrech = _employee.GetMiscellaneousInformation().GetDateAbrech();
            // The try/finally disposes the temporary even when op_Assign throws, so the fetched
            // value never outlives this step.
            _employee.GetMiscellaneousInformation().GetOutAuszahlung(ref outAuszahlung);
            try
            {
                _auszahlung.op_Assign(outAuszahlung);
            }
            finally
            {
                outAuszahlung.Dispose();
            }
            _employee.GetMiscellaneousInformation().GetSumAuszahlung(ref sumAuszahlungAnnually);
            try
            {
                _auszahlungSumAnnually.op_Assign(sumAuszahlungAnnually);
            }
            finally
            {
                sumAuszahlungAnnually.Dispose();
            }
            _employee.GetMiscellaneousInformation().GetOutKorrekturen(ref outKorrekturen);
            try
            {
                _korrekturen.op_Assign(outKorrekturen);
            }
            finally
            {
                outKorrekturen.Dispose();
            }
            _employee.GetMiscellaneousInformation().GetSumKorrekturen(ref sumKorrekturenAnnually);
            try
            {
                _korrekturenSumAnnually.op_Assign(sumKorrekturenAnnually);
            }
            finally
            {
                sumKorrekturenAnnually.Dispose();
            }
            _employee.GetMiscellaneousInformation().GetOutVorschuss(ref outVorschuss);
            try
            {
                _vorschuss.op_Assign(outVorschuss);
            }
            finally
            {
                outVorschuss.Dispose();
            }
            _employee.GetMiscellaneousInformation().GetSumVorschuss(ref outVorschussSumAnnually);
            try
            {
                _vorschussSumAnnually.op_Assign(outVorschussSumAnnually);
            }
            finally
            {
                outVorschussSumAnnually.Dispose();
            }

            _isInitialized = true;
        }

        /// <summary>
        /// Calling this again with another employee re-reads all values and overwrites the same
        /// field instances.
        /// </summary>
        public void Initialize(Employee employee)
        {
            _employee = employee;
            Initialize();
        }

        /// <summary>
        /// Has no body and leaves every field as it is, so the owned values are released only
        /// through Dispose.
        /// </summary>
        public void ReleaseResources()
        {
        }

        /// <summary>
        /// When disposing is false, nothing is released.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Each field is disposed inside the finally of the one before, so an exception
                // from one Dispose still lets the remaining ones run.
                try
                {
                    _vorschussSumAnnually.Dispose();
                }
                finally
                {
                    try
                    {
                        _vorschuss.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            _korrekturenSumAnnually.Dispose();
                        }
                        finally
                        {
                            try
                            {
                                _korrekturen.Dispose();
                            }
                            finally
                            {
                                try
                                {
                                    _auszahlungSumAnnually.Dispose();
                                }
                                finally
                                {
                                    _auszahlung.Dispose();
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
            // Tells the garbage collector no finalizer call is needed, since the owned values are
            // already released.
            GC.SuppressFinalize(this);
        }
    }
}
