using System;
using System.Collections;

namespace PortabilityPacker
{
    /// <summary>
    /// Klasse für Fehlzeiten.
    /// </summary>
    internal class AbsentTimeItem
    {
        /// <summary>
        /// absent time from date
        /// </summary>
        protected DateTime _dateVon;
        /// <summary>
        /// absent time to date
        /// </summary>
        protected DateTime _dateBis;
        /// <summary>
        /// absent time type (fehlzeittyp)
        /// </summary>
        protected int _fehlzeittyp;
        /// <summary>
        /// current absent time name
        /// </summary>
        protected string _bezeichnung;


        /// <summary>
        /// Starts with tick 0 as the date for 'not set', type 0 and an empty name.
        /// </summary>
        public AbsentTimeItem()
        {
            DateTime dtDefault = new DateTime(0);
            _dateVon = dtDefault;
            _dateBis = dtDefault;
            _fehlzeittyp = 0;
            _bezeichnung = "";
        }

        /// <summary>
        /// set the AbsentTimeType
        /// </summary>
        /// <param name="fehlzeittyp"></param>
        public void SetAbsentTimeType(int fehlzeittyp)
        {
            _fehlzeittyp = fehlzeittyp;
        }
        /// <summary>
        /// set the AbsentTimeName
        /// </summary>
        /// <param name="bezeichnung"></param>
        public void SetAbsentTimeName(string bezeichnung)
        {
            _bezeichnung = bezeichnung;
        }
        /// <summary>
        /// set the absent time 'from date'
        /// </summary>
        /// <param name="dateVon"></param>
        public void SetFromDate(DateTime dateVon)
        {
            _dateVon = dateVon;
        }
        /// <summary>
        /// set the absent time 'to date'
        /// </summary>
        /// <param name="dateBis"></param>
        public void SetToDate(DateTime dateBis)
        {
            _dateBis = dateBis;
        }

        /// <summary>
        /// get the AbsentTimeType
        /// </summary>
        /// <returns></returns>
        public int GetAbsentTimeType()
        {
            return _fehlzeittyp;
        }
        /// <summary>
        /// get the AbsentTimeName
        /// </summary>
        /// <returns></returns>
        public string GetAbsentTimeName()
        {
            return _bezeichnung;
        }
        /// <summary>
        /// get the FromDate
        /// </summary>
        /// <returns></returns>
        public DateTime GetFromDate()
        {
            return _dateVon;
        }
        /// <summary>
        /// get the ToDate
        /// </summary>
        /// <returns></returns>            
        public DateTime GetToDate()
        {
            return _dateBis;
        }

    }

    /// <summary>    
    /// Liste der Fehlzeiten.
    /// </summary>
    internal class AbsentTimeList
    {
        /// <summary>
        /// DataProvider: absent times
        /// </summary>
        protected LgAbsentTimesProvider _providerAbsentTimes;
        /// <summary>
        /// ArrayList AbsentTimes
        /// </summary>        
        protected ArrayList _listAbsentTime;

        /// <summary>
        /// Constructor
        /// </summary>
        public AbsentTimeList()
        {
            // The list is always created, so GetList never returns null.
            _providerAbsentTimes = null;
            _listAbsentTime = null;
            _listAbsentTime = new ArrayList();
        }
        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="providerAbsentTimes"></param>
        public void Initialize(LgAbsentTimesProvider providerAbsentTimes)
        {
            // A null provider leaves the list as it was.
            if (providerAbsentTimes != null)
            {
                _providerAbsentTimes = providerAbsentTimes;
                // Reads the provider from its current position to the end; afterwards the provider
                // is exhausted.
                SetListAbsentTime();
            }
        }
        /// <summary>
        /// get the AbsentTime list
        /// </summary>
        /// <returns></returns>
        public ArrayList GetList()
        {
            return _listAbsentTime;
        }

        /// <summary>
        /// set the AbsentTime list
        /// </summary>
        protected void SetListAbsentTime()
        {
            // The list is cleared first, so calling this again does not pile up duplicate entries.
            _listAbsentTime.Clear();
            if (_providerAbsentTimes.HasMoreData())
            {
                do
                {
                    object val = _providerAbsentTimes.Current();
                    // The dates are taken as they are; no check is made that the 'from' date comes
                    // before the 'to' date.
                    AbsentTimes objAT = (AbsentTimes)val;
                    AbsentTimeItem item = new AbsentTimeItem();
                    item.SetAbsentTimeType(objAT.GetAbsentTimeInformation().GetAbsentTimeType());
                    item.SetAbsentTimeName(objAT.GetAbsentTimeInformation().GetAbsentTimeName());
                    DateTime dateVon, dateBis;
                    dateVon = objAT.GetAbsentTimeInformation().GetFromDate();
                    item.SetFromDate(dateVon);
                    dateBis = objAT.GetAbsentTimeInformation().GetToDate();
                    item.SetToDate(dateBis);

                    // The list holds AbsentTimeItem objects in the order the provider returns
                    // them.
                    _listAbsentTime.Add(item);
                    _providerAbsentTimes.Next();
                }
                while (_providerAbsentTimes.HasMoreData());
            }
        }

    }

    /// <summary>
    /// Klasse für Steuermeldungen.
    /// </summary>
    internal class IncomeTaxCertificationItem
    {

        /// <summary>
        /// Reason code for leaving; 0 until it is set.
        /// </summary>
        protected int _grundAustritt;
        /// <summary>
        /// entry date
        /// </summary>
        protected DateTime _dateEntry;
        /// <summary>
        /// exit date
        /// </summary>
        protected DateTime _dateExit;

        /// <summary>
        /// constructor
        /// </summary>
        public IncomeTaxCertificationItem()
        {
            // Tick 0 stands for a date that has not been set.
            _grundAustritt = 0;
            DateTime dateDefault = new DateTime(0);
            _dateEntry = dateDefault;
            _dateExit = dateDefault;
        }

        public void SetAustrittGrund(int grundAustritt)
        {
            _grundAustritt = grundAustritt;
        }

        public int GetGrundAustritt()
        {
            return _grundAustritt;
        }

        public void SetEntryDate(DateTime dateEntry)
        {
            _dateEntry = dateEntry;
        }

        public DateTime GetEntryDate()
        {
            return _dateEntry;
        }

        public void SetExitDate(DateTime dateExit)
        {
            _dateExit = dateExit;
        }

        public DateTime GetExitDate()
        {
            return _dateExit;
        }

    }

    /// <summary>
    /// Liste der Steuermeldungen.
    /// </summary>
    internal class IncomeTaxCertificationList
    {

        /// <summary>
        /// Provider: Employee
        /// </summary>
        protected LgEmployeeProvider _providerEmployee;

        /// <summary>
        /// Date 
        /// </summary>
        protected DateTime _date;

        /// <summary>
        /// ArrayList IncomeTaxCertification
        /// </summary>        
        protected ArrayList _listIncomeTaxCertification;

        /// <summary>
        /// The list is always created, so GetList never returns null.
        /// </summary>
        public IncomeTaxCertificationList()
        {
            _providerEmployee = null;
            DateTime dtDefault = new DateTime(0);
            _date = dtDefault;
            _listIncomeTaxCertification = null;
            _listIncomeTaxCertification = new ArrayList();
        }
        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="providerEmployee"></param>
        /// <param name="date"></param>
        public void Initialize(LgEmployeeProvider providerEmployee, DateTime date)
        {
            // Nothing is read if the provider is null or the date is tick 0; the list stays as it
            // was.
            if (providerEmployee != null)
            {
                DateTime dtDefault = new DateTime(0);
                if (date != dtDefault)
                {
                    _providerEmployee = providerEmployee;
                    _date = date;
                    // Reads the employee provider from its current position to the end, so the
                    // caller must place it beforehand.
                    SetListIncomeTaxCertification();
                }
            }
        }
        /// <summary>
        /// get the IncomeTaxCertification list
        /// </summary>
        /// <returns></returns>
        public ArrayList GetList()
        {
            return _listIncomeTaxCertification;
        }

        /// <summary>
        /// set the IncomeTaxCertification list
        /// </summary>
        protected void SetListIncomeTaxCertification()
        {
            // Cleared first so that calling Initialize again does not add duplicates.
            _listIncomeTaxCertification.Clear();
            if (_providerEmployee.HasMoreData())
            {
                do
                {
                    object value = _providerEmployee.Current();
                    // The employee record is read but not used; every entry keeps its default
                    // values.
                    Employee empl = (Employee)value;

                    IncomeTaxCertificationItem item = new IncomeTaxCertificationItem();
                    // Adds one entry per employee that remains in the provider.
                    _listIncomeTaxCertification.Add(item);
                    _providerEmployee.Next();
                }
                while (_providerEmployee.HasMoreData());
            }
        }

    }


    /// <summary>
    /// Klasse für Sozialversicherungsmeldungen.
    /// </summary>
    internal class SocialInsuranceNotificationItem
    {

        /// <summary>
        /// Grund des Aus- bzw. Eintrittes
        /// </summary>
        protected int _grundAustritt;
        /// <summary>
        /// entry date
        /// </summary>
        protected DateTime _dateEntry;
        /// <summary>
        /// exit date
        /// </summary>
        protected DateTime _dateExit;

        /// <summary>
        /// constructor
        /// </summary>
        public SocialInsuranceNotificationItem()
        {
            // Tick 0 stands for a date that has not been set, and reason 0 for none given.
            _grundAustritt = 0;
            DateTime dateDefault = new DateTime(0);
            _dateEntry = dateDefault;
            _dateExit = dateDefault;
        }



        public void SetAustrittGrund(int grundAustritt)
        {
            _grundAustritt = grundAustritt;
        }

        public int GetGrundAustritt()
        {
            return _grundAustritt;
        }

        public void SetEntryDate(DateTime dateEntry)
        {
            _dateEntry = dateEntry;
        }

        public DateTime GetEntryDate()
        {
            return _dateEntry;
        }

        public void SetExitDate(DateTime dateExit)
        {
            _dateExit = dateExit;
        }

        public DateTime GetExitDate()
        {
            return _dateExit;
        }
    }

    /// <summary>
    /// Liste der Sozialversicherungsmeldungen.
    /// </summary>
    internal class SocialInsuranceNotificationList
    {

        /// <summary>
        /// Provider: Employee
        /// </summary>
        protected LgEmployeeProvider _providerEmployee;

        /// <summary>
        /// Date 
        /// </summary>
        protected DateTime _date;

        /// <summary>
        /// ArrayList SocialInsuranceNotification
        /// </summary>        
        protected ArrayList _listSocialInsuranceNotification;

        /// <summary>
        /// The list is always created, so GetList never returns null.
        /// </summary>
        public SocialInsuranceNotificationList()
        {
            _providerEmployee = null;
            DateTime dtDefault = new DateTime(0);
            _date = dtDefault;
            _listSocialInsuranceNotification = null;
            _listSocialInsuranceNotification = new ArrayList();
        }
        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="providerEmployee"></param>
        /// <param name="date"></param>
        public void Initialize(LgEmployeeProvider providerEmployee, DateTime date)
        {
            // Nothing is read if the provider is null or the date is tick 0; the list stays as it
            // was.
            if (providerEmployee != null)
            {
                DateTime dtDefault = new DateTime(0);
                if (date != dtDefault)
                {
                    _providerEmployee = providerEmployee;
                    _date = date;
                    // Uses up the employee provider from its current position to the end.
                    SetListSocialInsuranceNotification();
                }
            }
        }
        /// <summary>
        /// get the SocialInsuranceNotification list
        /// </summary>
        /// <returns></returns>
        public ArrayList GetList()
        {
            return _listSocialInsuranceNotification;
        }

        /// <summary>
        /// set the SocialInsuranceNotification list
        /// </summary>
        protected void SetListSocialInsuranceNotification()
        {
            // Cleared first so that calling Initialize again does not add duplicates.
            _listSocialInsuranceNotification.Clear();
            if (_providerEmployee.HasMoreData())
            {
                do
                {
                    object value = _providerEmployee.Current();
                    // The employee record is read but not used; every entry keeps its default
                    // values.
                    Employee empl = (Employee)value;

                    SocialInsuranceNotificationItem item = new SocialInsuranceNotificationItem();
                    // Adds one entry per employee that remains in the provider.
                    _listSocialInsuranceNotification.Add(item);
                    _providerEmployee.Next();
                }
                while (_providerEmployee.HasMoreData());
            }
        }



    }
}
