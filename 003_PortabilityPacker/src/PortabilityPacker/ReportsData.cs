/*
 * Copies branch office, health fund and rate records from the data providers into plain public
 * fields, so that later code can read them without going back to the providers. Each class follows
 * the same order: construct it, call Initialize with the source objects, then Dispose it.
 * BranchOfficeValues reads the state rates valid on the accounting date and the company's tax
 * data. HealthInsuranceValues reads the fund's master and bank data and builds one
 * HealthInsuranceContributionRateValues or HealthInsuranceRefundRateValues per provider record.
 * Rates are ExactFloat objects that each value class creates, fills and releases itself.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using MelvoVan;

namespace PortabilityPacker
{
	/// <summary>
	/// Holds a branch office's address and numbers, the rates of its state for the accounting date,
	/// and the company's tax number and short-time work flag.
	/// </summary>
	public class BranchOfficeValues : IDisposable
	{
		public int bsId;
		public string name;
		public string name2;
		public string strasse;
		public string plz;
		public string ort;
		
		public string betriebsNummer;
		public string steuerNummer;
		public int bundeslandId;
		public OstWestEnum ostWest;
		
		public bool isTestFirma;
		public bool kurzArbeit;
		
		/// <summary>
		/// The rate fields are readonly, so the instances made in the constructor stay in place.
		/// Initialize writes into them with op_Assign, and Dispose releases those same instances.
		/// </summary>
		public readonly ExactFloat rv;
		
		public readonly ExactFloat av;

		public readonly ExactFloat pv;

		public readonly ExactFloat kvPauschal;
		
		public readonly ExactFloat rvPauschal;

		/// <summary>
		/// Allocates all five rates up front so Initialize can assign into them. If no state entry
		/// is found they keep whatever value they were constructed with.
		/// </summary>
		public BranchOfficeValues()
		{
			rv=new ExactFloat();
			av=new ExactFloat();
			pv=new ExactFloat();
			kvPauschal=new ExactFloat();
			rvPauschal=new ExactFloat();
		}

		public virtual void Initialize(BranchOffice branchOffice,LgBuLaProvider buLaProvider,LgCompanyProvider companyProvider,DateTime dateAbrech)
		{
			this.bsId=branchOffice.GetUniqueID().GetID();
			BranchOfficeBaseInformation boInfo=branchOffice.GetBaseInformation();
			name=boInfo.GetName();
			name2=boInfo.GetName2();
			strasse=boInfo.GetStreetHouseNo();
			plz=boInfo.GetPostalCode();
			ort=boInfo.GetCity();
			betriebsNummer=branchOffice.GetBaseInformation().GetBetriebsNr();
			int bsLand=branchOffice.GetBaseInformation().GetBundesland();
			this.bundeslandId=bsLand;
			//create and initilize the rates in dependence to the accounting date
			buLaProvider.EnumerateBuLaHistory(bsLand,dateAbrech);
			if(buLaProvider.HasMoreData())
			{
				object curr=buLaProvider.Current();
				BuLa itemBuLa=(BuLa)curr;
				BuLaBaseInformation buLaInfo=itemBuLa.GetBaseInformation();
				// Each getter fills a temporary, which is copied into the field. The temporary is
				// disposed in finally, so it is released even if op_Assign throws. The four blocks
				// below repeat this.
				ExactFloat temp1=default(ExactFloat);
				buLaInfo.GetProzRV(ref temp1);
				try
				{
					rv.op_Assign(temp1);
				}
				finally
				{
					temp1.Dispose();
				}
				ExactFloat temp2=default(ExactFloat);
				buLaInfo.GetProzAV(ref temp2);
				try
				{
					av.op_Assign(temp2);
				}
				finally
				{
					temp2.Dispose();
				}
				ExactFloat temp3=default(ExactFloat);
				buLaInfo.GetProzPV(ref temp3);
				try
				{
					pv.op_Assign(temp3);
				}
				finally
				{
					temp3.Dispose();
				}
				ExactFloat temp4=default(ExactFloat);
				buLaInfo.GetProzKVPauschal (ref temp4);
				try
				{
					kvPauschal.op_Assign(temp4);
				}
				finally
				{
					temp4.Dispose();
				}
				ExactFloat temp5=default(ExactFloat);
				buLaInfo.GetProzRVPauschal(ref temp5);
				try
				{
					rvPauschal.op_Assign(temp5);
				}
				finally
				{
					temp5.Dispose();
				}
				bool isNeuesBundesland=buLaInfo.GetIsNeuesBundesland();
				// The state's flag picks the enum value: true gives Ost, false gives West.
				this.ostWest=isNeuesBundesland?OstWestEnum.Ost:OstWestEnum.West;
			}
			// Asks the company provider for the company related to no unique ID. If nothing comes
			// back, steuerNummer and kurzArbeit keep their earlier values.
			Company company=(Company)companyProvider.GetRelated((ILgDPUniqueID)null);
			if (null != company)
			{
				CompanyMiscellaneousInformation cmp=company.GetMiscellaneousInformation();

                steuerNummer = cmp.GetTaxNumber();

				kurzArbeit=cmp.GetKurzarbeit();

			}
		}

		/// <summary>
		/// The nested try/finally blocks make sure every rate is disposed even when an earlier
		/// Dispose throws. Release runs in reverse order of construction.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
		{
			if(disposing)
			{
				try
				{
					rvPauschal.Dispose();
				}
				finally
				{
					try
					{
						kvPauschal.Dispose();
					}
					finally
					{
						try
						{
							pv.Dispose();
						}
						finally
						{
							try
							{
								av.Dispose();
							}
							finally
							{
								rv.Dispose();
							}
						}
					}
				}
			}
		} 
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
	
	/// <summary>
	/// One refund record of a fund for a branch office: the date it is valid from, the U1 and U2
	/// refund rates, and whether each refund applies.
	/// </summary>
	public class HealthInsuranceRefundRateValues : IDisposable
	{
		public DateTime gueltigAb;
		
		public readonly ExactFloat u1Rate;
		public bool hasU1Rate;

		public readonly ExactFloat u2Rate;
		public bool hasU2Rate;

		public HealthInsuranceRefundRateValues()
		{
			u1Rate=new ExactFloat();
			u2Rate=new ExactFloat();
		}

		public void Initialize(BranchOfficeHealthInsuranceRefund refundRate)
		{
			DateTime gueltigAb=refundRate.GetHealthInsuranceRefundInformation().GetGueltigAb();
			this.gueltigAb=gueltigAb;

			ExactFloat temp1=default(ExactFloat);
			refundRate.GetHealthInsuranceRefundInformation().GetProzU1ErstattungsSatz(ref temp1);
			try
			{
				u1Rate.op_Assign(temp1);
			}
			finally
			{
				temp1.Dispose();
			}
			ExactFloat temp2=default(ExactFloat);
			refundRate.GetHealthInsuranceRefundInformation().GetProzU1Erstattung(ref temp2);
			try
			{
				// The flag is taken from a separate value, not from the rate itself. It is true
				// only when that value's ToLong result is above zero.
				this.hasU1Rate=0<temp2.ToLong();
			}
			finally
			{
				temp2.Dispose();
			}
			ExactFloat temp4=default(ExactFloat);
			refundRate.GetHealthInsuranceRefundInformation().GetProzU2ErstattungsSatz(ref temp4);
			try
			{
				u2Rate.op_Assign(temp4);
			}
			finally
			{
				temp4.Dispose();
			}
			ExactFloat temp5=default(ExactFloat);
			refundRate.GetHealthInsuranceRefundInformation().GetProzU2Erstattung(ref temp5);
			try
			{
				this.hasU2Rate=0<temp5.ToLong();
			}
			finally
			{
				temp5.Dispose();
			}
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
		{
			if(disposing)
			{
				try
				{
					u2Rate.Dispose();
				}
				finally
				{
					u1Rate.Dispose();
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
	
	/// <summary>
	/// One dated contribution rate record of a fund. The three rates are filled from the KVG, KVH
	/// and KVF values respectively.
	/// </summary>
	public class HealthInsuranceContributionRateValues : IDisposable
	{
		public DateTime gueltigAb;

		public readonly ExactFloat kv1000Rate;

		public readonly ExactFloat kv2000Rate;

		public readonly ExactFloat kv3000Rate;

		public HealthInsuranceContributionRateValues()
		{
			kv1000Rate=new ExactFloat();
			kv2000Rate=new ExactFloat();
			kv3000Rate=new ExactFloat();
		}

		public void Initialize(HealthInsuranceContributionRate contributionRate)
		{
			// The validity date is the record's contribution start date.
			DateTime gueltigAb=contributionRate.GetBaseInformation().GetBeitragAb();
			this.gueltigAb=gueltigAb;
			HealthInsuranceContributionRateInformation	rates=contributionRate.GetBaseInformation();
			ExactFloat temp1=default(ExactFloat);
			rates.GetKVG(ref temp1);
			try
			{
				kv1000Rate.op_Assign(temp1);
			}
			finally
			{
				temp1.Dispose();
			}
			ExactFloat temp2=default(ExactFloat);
			rates.GetKVH(ref temp2);
			try
			{
				kv2000Rate.op_Assign(temp2);
			}
			finally
			{
				temp2.Dispose();
			}
			ExactFloat temp3=default(ExactFloat);
			rates.GetKVF(ref temp3);
			try
			{
				kv3000Rate.op_Assign(temp3);
			}
			finally
			{
				temp3.Dispose();
			}
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
		{
			if(disposing)
			{
				try
				{
					kv3000Rate.Dispose();
				}
				finally
				{
					try
					{
						kv2000Rate.Dispose();
					}
					finally
					{
						kv1000Rate.Dispose();
					}
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}


	/// <summary>
	/// A health fund as seen from one branch office: the contribution account, the fund's master
	/// and bank data, and all its contribution and refund rate records.
	/// </summary>
	public class HealthInsuranceValues : IDisposable
	{
		public string name;
		public string kurzName;
		public string beitragsKonto;
		public string betriebsNummer;
	
		public int				kasseId;
		public int				beitragsKontoId;

		public string strasse;
		public string plz;
		public string ort;

		public HealthInsuranceTypeEnum kasseArt;
		public bool istVersorgungsKasse;
		public bool istBundesknappschaft;

		public int zahlungsArt;
		public string blz;
		public string kontoNummer;
		public string bankName;

		/// <summary>
		/// The lists own their items and are filled only by Initialize, which appends to them
		/// without clearing them first.
		/// </summary>
		public readonly List<HealthInsuranceRefundRateValues> refundRates = new List<HealthInsuranceRefundRateValues>();
		public readonly List<HealthInsuranceContributionRateValues> contributionRates = new List<HealthInsuranceContributionRateValues>();

		public HealthInsuranceValues()
		{
		}

		public void Initialize(	BranchOfficeHealthInsurance branchOfficeHealthInsurance,LgHealthInsuranceProvider healthInsuranceProvider,LgHealthInsuranceContributionRateProvider contributionRateProvider,LgBranchOfficeHealthInsuranceRefundProvider refundRateProvider)
		{
			this.kasseId=branchOfficeHealthInsurance.GetHealthInsuranceInformation().GetKasseNr();
			this.beitragsKonto=branchOfficeHealthInsurance.GetHealthInsuranceInformation().GetBeitragsKtoNr();
			this.beitragsKontoId=branchOfficeHealthInsurance.GetUniqueID().GetID();
			// The fund is looked up by its fund number. If it is not found, the name, address and
			// bank fields stay unset, but the rate lists below are still filled using the same
			// number.
			HealthInsurance healthInsurance=(HealthInsurance)healthInsuranceProvider.GetItemByID(this.kasseId);
			if(null!=healthInsurance)
			{
				this.name=healthInsurance.GetBaseInformation().GetName();
				this.kurzName=healthInsurance.GetBaseInformation().GetKurzname();
				this.betriebsNummer=healthInsurance.GetBaseInformation().GetBetriebsnummer();
				var kasseArt=this.kasseArt=healthInsurance.GetBaseInformation().GetKasseArt();
				this.istVersorgungsKasse=HealthInsuranceTypeEnum.INSTYPE_VERSORGUNGSTRAEGER==kasseArt;
				this.istBundesknappschaft=healthInsurance.GetBaseInformation().IsBundesknappschaft();
				this.strasse=healthInsurance.GetBaseInformation().GetAdressInformation().GetStreetHouseNo();
				this.plz=((AddressInformation)healthInsurance.GetBaseInformation().GetAdressInformation()).GetPostalCode();
				this.ort=((AddressInformation)healthInsurance.GetBaseInformation().GetAdressInformation()).GetCity();
				HealthInsuranceBankInformation bank=healthInsurance.GetBankInformation();
				if(null!=bank)
				{
					zahlungsArt=bank.GetAuszahlungsArt();
					// string.Format turns the bank code into text whatever its type.
					blz=string.Format("{0}",bank.GetBLZ());
					bankName=bank.GetBankName();
					kontoNummer=bank.GetKontoNummer();
				}
				else
				{
					// Without bank information, fixed placeholder values are stored in place of
					// the payment type, bank code, bank name and account number.
					zahlungsArt=0;
					blz="00000000";
					bankName="(unbekannt)";
					kontoNummer="(unbekannt)";
				}
			}
			// Enumerates every contribution rate of the fund. The HasMoreData check before the
			// do-while means an empty result adds nothing. Each record gets its own value object.
			contributionRateProvider.EnumerateHealthInsuranceContributionRates(this.kasseId);
			if(contributionRateProvider.HasMoreData())
			{
				do
				{
					HealthInsuranceContributionRate contributionRate=(HealthInsuranceContributionRate)contributionRateProvider.Current();
					HealthInsuranceContributionRateValues item=new HealthInsuranceContributionRateValues();
					item.Initialize(contributionRate);
					contributionRates.Add(item);
					contributionRateProvider.Next();
				}
				while(contributionRateProvider.HasMoreData());
			}
			// Refund rates are selected by both the branch office's contribution account ID and
			// the fund number. They are collected the same way as the contribution rates.
			refundRateProvider.EnumerateRelatedBranchOfficeHealthInsuranceRefundRates(this.beitragsKontoId,this.kasseId);
			if(refundRateProvider.HasMoreData())
			{
				do
				{
					BranchOfficeHealthInsuranceRefund refund=(BranchOfficeHealthInsuranceRefund)refundRateProvider.Current();
					HealthInsuranceRefundRateValues item=new HealthInsuranceRefundRateValues();
					item.Initialize(refund);
					refundRates.Add(item);
					refundRateProvider.Next();
				}
				while(refundRateProvider.HasMoreData());
			}
		}

		/// <summary>
		/// Disposes the rate values held in the lists.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
		{
			// Disposes every rate value held in the two lists.
			if(disposing)
			{
				foreach(HealthInsuranceRefundRateValues refundRate in refundRates)
					refundRate.Dispose();
				foreach(HealthInsuranceContributionRateValues contributionRate in contributionRates)
					contributionRate.Dispose();
			}
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
