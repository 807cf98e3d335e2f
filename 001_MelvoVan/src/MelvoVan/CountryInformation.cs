/*
 * Read-only country view that exposes only the name, read from the "Name" key. LgCountryContainer
 * creates it and maps that key to the szName column of the Land query.
 */
using System;
using System.Xml.Serialization;




namespace MelvoVan
{
        public class CountryInformation : IDisposable
        {
                private ILgDataObject _data;

                public CountryInformation(ILgDataObject data)
                {
                        _data = data;
                }

                public String GetName()
                {
                        return _data.Get_StringPtr("Name");
                }

                #region IDisposable Support
                protected virtual void Dispose(bool disposing) {
                }

                public void Dispose()
                {
                        Dispose(true);
                        GC.SuppressFinalize(this);
                }
                #endregion
        }
}
