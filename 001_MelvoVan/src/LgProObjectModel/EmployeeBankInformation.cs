
/*
 * Reads employee bank details from a data object in six groups, VWL1 to VWL3 and DV1 to DV3, each
 * exposed through the same six getters. Every getter asks the stored data object for one key, made
 * of the group prefix plus a fixed suffix, and returns the answer directly with no caching, so
 * each call reads the object again. Text values come from Get_StringPtr, BLZ from Get_long as an
 * int, and the payment type from Get_PaymentTypeEnum. Disposal passes the disposing flag on to the
 * bank base class.
 */
namespace LgProObjectModel
{
    public class EmployeeBankInformation : BankInformation
    {
        /// <summary>
        /// The source for every getter below; the same object is also handed to the base
        /// constructor, and no getter checks it for null.
        /// </summary>
        private ILgDataObject _data;

        public EmployeeBankInformation(ILgDataObject data)
            : base(data)
        {
            this._data = data;
        }

        private void InitializeComponent()
        {
        }

        public string GetVWL1Institut()
        {
            // The key here is the prefix plus "BankInstitut"; each group repeats this pattern, so
            // a new group needs all six getters copied with its own prefix.
            return _data.Get_StringPtr("VWL1BankInstitut");
        }

        public int GetVWL1BLZ()
        {
            // The value from Get_long is returned as this method's int result.
            return _data.Get_long("VWL1BankBLZ");
        }

        public string GetVWL1KontoNr()
        {
            // The method name says KontoNr, but the key it reads is "VWL1BankKonto"; lookups go by
            // the key string, not the method name.
            return _data.Get_StringPtr("VWL1BankKonto");
        }

        public PaymentTypeEnum GetVWL1Zahlungsart()
        {
            return _data.Get_PaymentTypeEnum("VWL1BankZahlungsart");
        }

        public string GetVWL1Empfaenger()
        {
            // Unlike the institute, BLZ, account and payment type keys, this key has no "Bank"
            // part: it is "VWL1Empfaenger", and the Vertrag key follows the same form.
            return _data.Get_StringPtr("VWL1Empfaenger");
        }

        public string GetVWL1Vertrag()
        {
            return _data.Get_StringPtr("VWL1Vertrag");
        }

        public string GetVWL2Institut()
        {
            return _data.Get_StringPtr("VWL2BankInstitut");
        }

        public int GetVWL2BLZ()
        {
            return _data.Get_long("VWL2BankBLZ");
        }

        public string GetVWL2KontoNr()
        {
            return _data.Get_StringPtr("VWL2BankKonto");
        }

        public PaymentTypeEnum GetVWL2Zahlungsart()
        {
            return _data.Get_PaymentTypeEnum("VWL2BankZahlungsart");
        }

        public string GetVWL2Empfaenger()
        {
            return _data.Get_StringPtr("VWL2Empfaenger");
        }

        public string GetVWL2Vertrag()
        {
            return _data.Get_StringPtr("VWL2Vertrag");
        }

        public string GetVWL3Institut()
        {
            return _data.Get_StringPtr("VWL3BankInstitut");
        }

        public int GetVWL3BLZ()
        {
            return _data.Get_long("VWL3BankBLZ");
        }

        public string GetVWL3KontoNr()
        {
            return _data.Get_StringPtr("VWL3BankKonto");
        }

        public PaymentTypeEnum GetVWL3Zahlungsart()
        {
            return _data.Get_PaymentTypeEnum("VWL3BankZahlungsart");
        }

        public string GetVWL3Empfaenger()
        {
            return _data.Get_StringPtr("VWL3Empfaenger");
        }

        public string GetVWL3Vertrag()
        {
            return _data.Get_StringPtr("VWL3Vertrag");
        }

        /// <summary>
        /// The DV groups use the same six key suffixes as the VWL groups, with the prefix DV1, DV2
        /// or DV3 instead.
        /// </summary>
        public string GetDV1Institut()
        {
            return _data.Get_StringPtr("DV1BankInstitut");
        }

        public int GetDV1BLZ()
        {
            return _data.Get_long("DV1BankBLZ");
        }

        public string GetDV1KontoNr()
        {
            return _data.Get_StringPtr("DV1BankKonto");
        }

        public PaymentTypeEnum GetDV1Zahlungsart()
        {
            return _data.Get_PaymentTypeEnum("DV1BankZahlungsart");
        }

        public string GetDV1Empfaenger()
        {
            return _data.Get_StringPtr("DV1Empfaenger");
        }

        public string GetDV1Vertrag()
        {
            return _data.Get_StringPtr("DV1Vertrag");
        }

        public string GetDV2Institut()
        {
            return _data.Get_StringPtr("DV2BankInstitut");
        }

        public int GetDV2BLZ()
        {
            return _data.Get_long("DV2BankBLZ");
        }

        public string GetDV2KontoNr()
        {
            return _data.Get_StringPtr("DV2BankKonto");
        }

        public PaymentTypeEnum GetDV2Zahlungsart()
        {
            return _data.Get_PaymentTypeEnum("DV2BankZahlungsart");
        }

        public string GetDV2Empfaenger()
        {
            return _data.Get_StringPtr("DV2Empfaenger");
        }

        public string GetDV2Vertrag()
        {
            return _data.Get_StringPtr("DV2Vertrag");
        }

        public string GetDV3Institut()
        {
            return _data.Get_StringPtr("DV3BankInstitut");
        }

        public int GetDV3BLZ()
        {
            return _data.Get_long("DV3BankBLZ");
        }

        public string GetDV3KontoNr()
        {
            return _data.Get_StringPtr("DV3BankKonto");
        }

        public PaymentTypeEnum GetDV3Zahlungsart()
        {
            return _data.Get_PaymentTypeEnum("DV3BankZahlungsart");
        }

        public string GetDV3Empfaenger()
        {
            return _data.Get_StringPtr("DV3Empfaenger");
        }

        public string GetDV3Vertrag()
        {
            return _data.Get_StringPtr("DV3Vertrag");
        }

        /// <summary>
        /// Both branches pass the flag to the base unchanged, so the base class decides what to
        /// release in each case.
        /// </summary>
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
