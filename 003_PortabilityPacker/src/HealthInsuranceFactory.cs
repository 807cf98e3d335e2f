using System;
using System.Collections.Generic;
using MelvoVan;
using PortabilityPacker;

/// <summary>
/// The Factory-Class contains a singleton Dictionary to hold the Related HealthInsuranceValues
/// for a certain branch-office-id.
/// It is instantiate by the BranchOfficeFactory. A new Instance will be created by every request
/// for new branch office-ID
/// </summary>
public class HealthInsuranceFactory
    : IDisposable
{
    /// <summary>
    /// Takes the branch office ID and the providers it shares with its creating
    /// BranchOfficeFactory. Nulling them here in FreeRessources leaves the creator's own references
    /// untouched.
    /// </summary>
    public HealthInsuranceFactory(int bstaetteId,
        LgBranchOfficeHealthInsuranceProvider branchOfficeHealthInsuranceProvider,
        LgHealthInsuranceProvider healthInsuranceProvider,
        LgHealthInsuranceContributionRateProvider contributionRateProvider,
        LgBranchOfficeHealthInsuranceRefundProvider refundRateProvider
        )
    {
        _bstaetteId = bstaetteId;
        _branchOfficeHealthInsuranceProvider = branchOfficeHealthInsuranceProvider;
        _healthInsuranceProvider = healthInsuranceProvider;
        _contributionRateProvider = contributionRateProvider;
        _refundRateProvider = refundRateProvider;
    }

    private readonly Dictionary<int, HealthInsuranceValues> _healthInsuranceStore = new Dictionary<int, HealthInsuranceValues>();

    private int _bstaetteId;
    private LgBranchOfficeHealthInsuranceProvider _branchOfficeHealthInsuranceProvider;
    private LgHealthInsuranceProvider _healthInsuranceProvider;
    private LgHealthInsuranceContributionRateProvider _contributionRateProvider;
    private LgBranchOfficeHealthInsuranceRefundProvider _refundRateProvider;

    /// <summary>
    /// The values are built from the branch office's contribution account at the fund on the first
    /// request and reused afterwards. Without such an account an empty set is kept.
    /// </summary>
    public HealthInsuranceValues GetHealthInsuranceValues(int healthInsuranceId)
    {
        if (!_healthInsuranceStore.ContainsKey(healthInsuranceId))
        {
            HealthInsuranceValues retValue = new HealthInsuranceValues();
            BranchOfficeHealthInsurance branchOfficeHealthInsurance = (BranchOfficeHealthInsurance)_branchOfficeHealthInsuranceProvider.GetRelated(_bstaetteId, healthInsuranceId);
            if (null != branchOfficeHealthInsurance)
            {
                retValue.Initialize(branchOfficeHealthInsurance, _healthInsuranceProvider, _contributionRateProvider, _refundRateProvider);
            }
            _healthInsuranceStore[healthInsuranceId] = retValue;
        }

        return _healthInsuranceStore[healthInsuranceId];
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
        // Only an explicit Dispose clears the provider references. With disposing false, nothing
        // is done.
        if (disposing)
        {
            // Call the private Dispose-method and free the ressources...
            this.FreeRessources();
        }
    }

    #endregion
    private void FreeRessources()
    {
        // This only drops the references and does not dispose the providers. Once it has run, any
        // use of a provider field fails with a NullReferenceException.
        _branchOfficeHealthInsuranceProvider = null;
        _healthInsuranceProvider = null;
        _contributionRateProvider = null;
        _refundRateProvider = null;
    }                                                                                                     
    #endregion
}
