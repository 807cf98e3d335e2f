/*
 * Caches per-report lookups of branch office values and of health insurance values related to a
 * branch office. Each cache is keyed by branch office id and filled on first request from the
 * providers handed to the constructor. Health insurance values go through a second level: one
 * HealthInsuranceFactory per branch office, which caches by health insurance id. Dispose drops the
 * provider references, so all lookups belong before it.
 */
using System;
using System.Collections.Generic;
using MelvoVan;
using PortabilityPacker;

/// <summary>
/// Factory-Class to return BranchOfficeValues for a certain BranchOfficeId.
/// The Values are stored in a singleton dictionary. A new Instance of this class
/// must be created for every BranchOffice-Report.
/// </summary>
public class BranchOfficeFactory : IDisposable
{
    /// <summary>
    /// The health insurance providers are not used here directly; they are passed on to each
    /// HealthInsuranceFactory this class creates.
    /// </summary>
    public BranchOfficeFactory(LgCompanyProvider comapnyProvider, 
        LgBranchOfficeProvider branchOfficeProvider,
        LgBuLaProvider bulaProvider,
        LgBranchOfficeHealthInsuranceProvider branchOfficeHealthInsuranceProvider,
        LgHealthInsuranceProvider healthInsuranceProvider,
        LgHealthInsuranceContributionRateProvider contributionRateProvider,
        LgBranchOfficeHealthInsuranceRefundProvider refundRateProvider
        )
    {
        _companyProvider = comapnyProvider;
        _branchOfficeProvider = branchOfficeProvider;
        _bulaProvider = bulaProvider;
        _branchOfficeHealthInsuranceProvider = branchOfficeHealthInsuranceProvider;
        _healthInsuranceProvider = healthInsuranceProvider;
        _contributionRateProvider = contributionRateProvider;
        _refundRateProvider = refundRateProvider;
    }

    /// <summary>
    /// Holds an entry for every id requested, including ids the provider did not find.
    /// </summary>
    private readonly Dictionary<int, BranchOfficeValues> _branchOfficeStore = new Dictionary<int, BranchOfficeValues>();
    private readonly Dictionary<int, HealthInsuranceFactory> _healthInsuranceFactoryStore = new Dictionary<int, HealthInsuranceFactory>();

    private LgCompanyProvider _companyProvider;
    private LgBranchOfficeProvider _branchOfficeProvider;
    private LgBuLaProvider _bulaProvider;
    private LgBranchOfficeHealthInsuranceProvider _branchOfficeHealthInsuranceProvider;
    private LgHealthInsuranceProvider _healthInsuranceProvider;
    private LgHealthInsuranceContributionRateProvider _contributionRateProvider;
    private LgBranchOfficeHealthInsuranceRefundProvider _refundRateProvider;

    /// <summary>
    /// The date is used only when an id is first requested. A later call for the same id with
    /// another date returns the values built for the first date.
    /// </summary>
    public BranchOfficeValues GetBranchOfficeValues(int branchOfficeId, DateTime dateAbrech)
    {
        BranchOfficeValues retValue = null;

        if (_branchOfficeStore.ContainsKey(branchOfficeId))
        {
            retValue = _branchOfficeStore[branchOfficeId];
        }

        if (null == retValue)
        {
            // If the provider returns an object that is not a BranchOffice, the cast throws.
            BranchOffice branchOffice = (BranchOffice)_branchOfficeProvider.GetItemByID(branchOfficeId);

            retValue = new BranchOfficeValues();
            // An unknown id yields a default, uninitialized BranchOfficeValues, which is cached so
            // the provider is not asked again.
            if (null != branchOffice)
            {
                retValue.Initialize(branchOffice, _bulaProvider, _companyProvider, dateAbrech);
            }

            _branchOfficeStore[branchOfficeId] = retValue;
        }

        return retValue;
    }

    /// <summary>
    /// Get the HealthInsurance values related to a certain branch office
    /// </summary>
    /// <param name="branchOfficeId"></param>
    /// <param name="healthInsuranceId"></param>
    public HealthInsuranceValues GetRelatedHealthInsuranceValues(int branchOfficeId, int healthInsuranceId)
    {
        HealthInsuranceFactory healthInsuranceValueFactory = null;

        if (_healthInsuranceFactoryStore.ContainsKey(branchOfficeId))
        {
            healthInsuranceValueFactory = _healthInsuranceFactoryStore[branchOfficeId];
        }
 
        if (null == healthInsuranceValueFactory)
        {
            // Created lazily, one per branch office. Later calls for the same branch office reuse
            // its cache of values by health insurance id.
            healthInsuranceValueFactory = 
                new HealthInsuranceFactory(
                    branchOfficeId,
                    _branchOfficeHealthInsuranceProvider,
                    _healthInsuranceProvider,
                    _contributionRateProvider,
                    _refundRateProvider);

            _healthInsuranceFactoryStore[branchOfficeId] = healthInsuranceValueFactory;
        }

        return healthInsuranceValueFactory.GetHealthInsuranceValues(healthInsuranceId);
    }

    #region IDisposable Pattern

    #region IDisposable Member

    public void Dispose()
    {
        // Call protected dispose-method
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    #endregion
    #region IDisposable-Implementation

    /// <summary>
    /// Releases resources used by this class. 
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Call the private Dispose-method and free the ressources...
            this.FreeRessources();
        }
    }

    #endregion
    /// <summary>
    /// After this runs, cached entries can still be returned, but any cache miss calls a method on
    /// a null provider and throws NullReferenceException.
    /// </summary>
    private void FreeRessources()
    {
        _companyProvider = null;
        _branchOfficeProvider = null;
        _bulaProvider = null;
        _branchOfficeHealthInsuranceProvider = null;
        _healthInsuranceProvider = null;
        _contributionRateProvider = null;
        _refundRateProvider = null;
    }                                                                                                     
    #endregion
}
