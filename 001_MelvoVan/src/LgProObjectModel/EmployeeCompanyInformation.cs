
/*
 * Employee company information built on the company base class, which gets the same data object;
 * disposal only passes the disposing flag on to the base.
 */
namespace LgProObjectModel
{
    public class EmployeeCompanyInformation : CompanyInformation
    {
        private ILgDataObject _data;

        public EmployeeCompanyInformation(ILgDataObject data)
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
