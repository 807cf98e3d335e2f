
/*
 * Employee address information built on the address base class, which gets the same data object;
 * disposal only passes the disposing flag on to the base.
 */
namespace LgProObjectModel
{
    public class EmployeeAddressInformation : AddressInformation
    {
        private ILgDataObject _data;

        public EmployeeAddressInformation(ILgDataObject data)
            : base(data)
        {
            // Keeps its own reference to the object the base constructor received.
            this._data = data;
        }

        private void InitializeComponent()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
