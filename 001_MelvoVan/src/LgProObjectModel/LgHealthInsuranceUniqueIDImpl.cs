/*
 * A unique ID for the "HealthInsurance" provider. Its integer is 0 until SetID changes it, and the
 * provider name never changes.
 */
namespace LgProObjectModel
{
    internal class LgHealthInsuranceUniqueIDImpl : ILgDPUniqueID
    {
        private int _id;

        public LgHealthInsuranceUniqueIDImpl()
        {
            _id = 0;
        }

        public virtual int GetID()
        {
            return _id;
        }

        public void SetID(int id)
        {
            _id = id;
        }

        public virtual string GetProviderName()
        {
            return "HealthInsurance";
        }
    }
}
