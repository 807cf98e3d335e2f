/*
 * Starts enumerating one employee's notification history for a billing date, read through Current,
 * Next and HasMoreData.
 */
using System;
using LG_ERP;

namespace LG_ERP
{
    public interface LgSocialInsuranceNotificationProvider : ILgAbstractDP
    {
        void EnumerateSocialInsuranceNotificationHistory(int mitarbeiterID, DateTime abrechDate);
        new ILgAbstractDPItem Current();
        new bool Next();
        new bool HasMoreData();
    }
}
