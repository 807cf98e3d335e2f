/*
 * Holds a set of amounts as ExactFloat values, mostly in pairs suffixed An and Ag, plus two error
 * flags, and does arithmetic on whole sets. A set is built with every value allocated and can then
 * be loaded from a BnPoolInformation through Initialize, which zeroes everything and fills only
 * the Ag side and a few single values. The operators build new sets field by field, and the
 * assignment methods write results back into the existing ExactFloat objects, because every value
 * field is readonly and changes only through op_Assign. Read-only properties derive per-code
 * totals, a grand total and a payable amount, and Dispose releases every ExactFloat field.
 */
using System;

namespace LgStdReportFactory
{
    /// <summary>Beitragswerte einer Krankenversicherung (für alle Arbeitsnehmer!)</summary>
    public partial class HealthInsuranceBeitragValues : IDisposable
    {
        #region Felder
        /// <summary>
        /// Each numbered code has an An and an Ag field, and a property of the same code returns
        /// their sum. The fields are readonly, so the ExactFloat objects live as long as the
        /// instance, and every update goes through op_Assign on them.
        /// </summary>
        public readonly ExactFloat kv1000An;
        public readonly ExactFloat kv1000Ag;
        public readonly ExactFloat kv2000An;
        public readonly ExactFloat kv2000Ag;
        public readonly ExactFloat kv3000An;
        public readonly ExactFloat kv3000Ag;
        public readonly ExactFloat kv6000An;
        public readonly ExactFloat kv6000Ag;
        public readonly ExactFloat rv0100An;
        public readonly ExactFloat rv0100Ag;
        public readonly ExactFloat rv0200An;
        public readonly ExactFloat rv0200Ag;
        public readonly ExactFloat rv0300An;
        public readonly ExactFloat rv0300Ag;
        public readonly ExactFloat rv0400An;
        public readonly ExactFloat rv0400Ag;
        public readonly ExactFloat rv0500An;
        public readonly ExactFloat rv0500Ag;
        public readonly ExactFloat rv0600An;
        public readonly ExactFloat rv0600Ag;
        public readonly ExactFloat av0010An;
        public readonly ExactFloat av0010Ag;
        public readonly ExactFloat av0020An;
        public readonly ExactFloat av0020Ag;
        public readonly ExactFloat pv0001An;
        public readonly ExactFloat pv0001Ag;
        /// <summary>
        /// Single values without an An/Ag split; they are added straight into Gesamt and have their
        /// own copy methods.
        /// </summary>
        public readonly ExactFloat u1;
        public readonly ExactFloat u2;
        /// <summary>
        /// A second An/Ag pair per group, separate from the numbered codes: Kv and Pv sum these
        /// four, and SummeKvPv is what GesamtOhneKvPv takes off the total.
        /// </summary>
        public readonly ExactFloat kvAn;
        public readonly ExactFloat kvAg;
        public readonly ExactFloat pvAn;
        public readonly ExactFloat pvAg;
        /// <summary>
        /// Not part of Gesamt; aagErstattung is only subtracted in Zahlbetrag, while
        /// aagErstattungUeberweisung is carried through assignment, arithmetic, Reset and HasValues
        /// but enters no derived total.
        /// </summary>
        public readonly ExactFloat aagErstattung;
        public readonly ExactFloat aagErstattungUeberweisung;
        public readonly ExactFloat pauschSteuer;
        /// <summary>
        /// Neither flag is touched by Reset or Initialize; they change only through op_Assign, the
        /// operators, or direct writes.
        /// </summary>
        public bool atzFehler;
        /// <summary>
        /// Combined with bitwise OR when two sets are added, so bits set on either side survive;
        /// for example 1 and 4 give 5.
        /// </summary>
        public int blockFehler;
        #endregion

        #region Initialisierung und Zuweisung

        /// <summary>
        /// Allocates a separate ExactFloat for each of the 35 value fields; the flags keep their
        /// defaults, false and 0.
        /// </summary>
        public HealthInsuranceBeitragValues()
        {
            kv1000An = new ExactFloat();
            kv1000Ag = new ExactFloat();
            kv2000An = new ExactFloat();
            kv2000Ag = new ExactFloat();
            kv3000An = new ExactFloat();
            kv3000Ag = new ExactFloat();
            kv6000An = new ExactFloat();
            kv6000Ag = new ExactFloat();
            rv0100An = new ExactFloat();
            rv0100Ag = new ExactFloat();
            rv0200An = new ExactFloat();
            rv0200Ag = new ExactFloat();
            rv0300An = new ExactFloat();
            rv0300Ag = new ExactFloat();
            rv0400An = new ExactFloat();
            rv0400Ag = new ExactFloat();
            rv0500An = new ExactFloat();
            rv0500Ag = new ExactFloat();
            rv0600An = new ExactFloat();
            rv0600Ag = new ExactFloat();
            av0010An = new ExactFloat();
            av0010Ag = new ExactFloat();
            av0020An = new ExactFloat();
            av0020Ag = new ExactFloat();
            pv0001An = new ExactFloat();
            pv0001Ag = new ExactFloat();
            u1 = new ExactFloat();
            u2 = new ExactFloat();
            kvAn = new ExactFloat();
            kvAg = new ExactFloat();
            pvAn = new ExactFloat();
            pvAg = new ExactFloat();
            aagErstattung = new ExactFloat();
            aagErstattungUeberweisung = new ExactFloat();
            pauschSteuer = new ExactFloat();
        }

        /// <summary>
        /// Runs the default constructor first so the copy has its own ExactFloat objects, then
        /// fills them and the flags from other through op_Assign.
        /// </summary>
        public HealthInsuranceBeitragValues(HealthInsuranceBeitragValues other) : this()
        {
            op_Assign(other);
        }

        /// <summary>
        /// Loads the set from bnPool: Reset zeroes all values first, then only the Ag fields, kvAg,
        /// pvAg, u1, u2, pauschSteuer and aagErstattung are filled, so every An field and
        /// aagErstattungUeberweisung end up zero. The flags are left as they were.
        /// </summary>
        public void Initialize(BnPoolInformation bnPool)
        {
            Reset();
            // Each value is fetched into a temporary passed by ref, so the getter can fill or
            // replace it; the finally disposes whatever the variable holds after the call, even if
            // op_Assign throws.
            var kv1000 = new ExactFloat();
            bnPool.GetKv1000(ref kv1000);
            try
            {
                kv1000Ag.op_Assign(kv1000);
            }
            finally
            {
                kv1000.Dispose();
            }
            var kv2000 = new ExactFloat();
            bnPool.GetKv2000(ref kv2000);
            try
            {
                kv2000Ag.op_Assign(kv2000);
            }
            finally
            {
                kv2000.Dispose();
            }
            var kv3000 = new ExactFloat();
            bnPool.GetKv3000(ref kv3000);
            try
            {
                kv3000Ag.op_Assign(kv3000);
            }
            finally
            {
                kv3000.Dispose();
            }
            var kv6000 = new ExactFloat();
            bnPool.GetKv6000(ref kv6000);
            try
            {
                kv6000Ag.op_Assign(kv6000);
            }
            finally
            {
                kv6000.Dispose();
            }
            var rv0100 = new ExactFloat();
            bnPool.GetRv0100(ref rv0100);
            try
            {
                rv0100Ag.op_Assign(rv0100);
            }
            finally
            {
                rv0100.Dispose();
            }
            var rv0200 = new ExactFloat();
            bnPool.GetRv0200(ref rv0200);
            try
            {
                rv0200Ag.op_Assign(rv0200);
            }
            finally
            {
                rv0200.Dispose();
            }
            var rv0300 = new ExactFloat();
            bnPool.GetRv0300(ref rv0300);
            try
            {
                rv0300Ag.op_Assign(rv0300);
            }
            finally
            {
                rv0300.Dispose();
            }
            var rv0400 = new ExactFloat();
            bnPool.GetRv0400(ref rv0400);
            try
            {
                rv0400Ag.op_Assign(rv0400);
            }
            finally
            {
                rv0400.Dispose();
            }
            var rv0500 = new ExactFloat();
            bnPool.GetRv0500(ref rv0500);
            try
            {
                rv0500Ag.op_Assign(rv0500);
            }
            finally
            {
                rv0500.Dispose();
            }
            var rv0600 = new ExactFloat();
            bnPool.GetRv0600(ref rv0600);
            try
            {
                rv0600Ag.op_Assign(rv0600);
            }
            finally
            {
                rv0600.Dispose();
            }
            var av0010 = new ExactFloat();
            bnPool.GetAv0010(ref av0010);
            try
            {
                av0010Ag.op_Assign(av0010);
            }
            finally
            {
                av0010.Dispose();
            }
            var av0020 = new ExactFloat();
            bnPool.GetAv0020(ref av0020);
            try
            {
                av0020Ag.op_Assign(av0020);
            }
            finally
            {
                av0020.Dispose();
            }
            var pv0001 = new ExactFloat();
            bnPool.GetPv0001(ref pv0001);
            try
            {
                pv0001Ag.op_Assign(pv0001);
            }
            finally
            {
                pv0001.Dispose();
            }
            // The values read under the names KvFreiw and PvFreiw go into kvAg and pvAg, not into
            // a numbered code.
            var kvFreiw = new ExactFloat();
            bnPool.GetKvFreiw(ref kvFreiw);
            try
            {
                kvAg.op_Assign(kvFreiw);
            }
            finally
            {
                kvFreiw.Dispose();
            }
            var pvFreiw = new ExactFloat();
            bnPool.GetPvFreiw(ref pvFreiw);
            try
            {
                pvAg.op_Assign(pvFreiw);
            }
            finally
            {
                pvFreiw.Dispose();
            }
            // The local names u1 and aagErstattung below shadow the fields, which is why the
            // assignments use this. to reach them.
            var u1 = new ExactFloat();
            bnPool.GetU1(ref u1);
            try
            {
                this.u1.op_Assign(u1);
            }
            finally
            {
                u1.Dispose();
            }
            var u2 = new ExactFloat();
            bnPool.GetU2(ref u2);
            try
            {
                this.u2.op_Assign(u2);
            }
            finally
            {
                u2.Dispose();
            }
            var pauschalSteuer = new ExactFloat();
            bnPool.GetPauschalSteuer(ref pauschalSteuer);
            try
            {
                pauschSteuer.op_Assign(pauschalSteuer);
            }
            finally
            {
                pauschalSteuer.Dispose();
            }
            var aagErstattung = new ExactFloat();
            bnPool.GetAagErstattung(ref aagErstattung);
            try
            {
                this.aagErstattung.op_Assign(aagErstattung);
            }
            finally
            {
                aagErstattung.Dispose();
            }
        }
        #endregion

        #region Eigenschaften
        /// <summary>
        /// Each per-code property adds Ag and An on every read; nothing is cached, so a change to
        /// either field shows on the next read.
        /// </summary>
        public ExactFloat Kv1000
        {
            get
            {
                return kv1000Ag + kv1000An;
            }
        }

        public ExactFloat Kv2000
        {
            get
            {
                return kv2000Ag + kv2000An;
            }
        }

        public ExactFloat Kv3000
        {
            get
            {
                return kv3000Ag + kv3000An;
            }
        }

        public ExactFloat Kv6000
        {
            get
            {
                return kv6000Ag + kv6000An;
            }
        }

        public ExactFloat Rv0100
        {
            get
            {
                return rv0100Ag + rv0100An;
            }
        }

        public ExactFloat Rv0200
        {
            get
            {
                return rv0200Ag + rv0200An;
            }
        }

        public ExactFloat Rv0300
        {
            get
            {
                return rv0300Ag + rv0300An;
            }
        }

        public ExactFloat Rv0400
        {
            get
            {
                return rv0400Ag + rv0400An;
            }
        }

        public ExactFloat Rv0500
        {
            get
            {
                return rv0500Ag + rv0500An;
            }
        }

        public ExactFloat Rv0600
        {
            get
            {
                return rv0600Ag + rv0600An;
            }
        }

        public ExactFloat Av0010
        {
            get
            {
                return av0010Ag + av0010An;
            }
        }

        public ExactFloat Av0020
        {
            get
            {
                return av0020Ag + av0020An;
            }
        }

        public ExactFloat Pv0001
        {
            get
            {
                return pv0001Ag + pv0001An;
            }
        }

        public ExactFloat Kv
        {
            get
            {
                return kvAg + kvAn;
            }
        }

        public ExactFloat Pv
        {
            get
            {
                return pvAg + pvAn;
            }
        }

        /// <summary>
        /// Sum of the four kv/pv pair fields only, not the numbered Kv and Pv codes such as Kv1000
        /// or Pv0001.
        /// </summary>
        public ExactFloat SummeKvPv
        {
            get
            {
                return Kv + Pv;
            }
        }

        /// <summary>
        /// Adds every numbered code total, u1, u2, Kv, Pv and pauschSteuer; aagErstattung and
        /// aagErstattungUeberweisung are left out.
        /// </summary>
        public ExactFloat Gesamt
        {
            get
            {
                return Kv1000
                    + Kv2000
                    + Kv3000
                    + Kv6000
                    + Rv0100
                    + Rv0200
                    + Rv0300
                    + Rv0400
                    + Rv0500
                    + Rv0600
                    + Av0010
                    + Av0020
                    + Pv0001
                    + u1
                    + u2
                    + Kv
                    + Pv
                    + pauschSteuer;
            }
        }

        /// <summary>
        /// Takes off only SummeKvPv, so the numbered Kv and Pv codes stay in; for example with
        /// Gesamt 100, Kv 10 and Pv 5 the result is 85.
        /// </summary>
        public ExactFloat GesamtOhneKvPv
        {
            get
            {
                return Gesamt - SummeKvPv;
            }
        }

        /// <summary>
        /// Gesamt minus aagErstattung only; for example Gesamt 250 and aagErstattung 40 give 210,
        /// whatever aagErstattungUeberweisung holds.
        /// </summary>
        public ExactFloat Zahlbetrag
        {
            get
            {
                return Gesamt - aagErstattung;
            }
        }
        #endregion

        #region Operatoren
        /// <summary>
        /// Writes every value of other into this instance's existing ExactFloat objects and copies
        /// both flags, then returns this so calls can be chained. The compound assignments and the
        /// copy constructor depend on it covering all fields.
        /// </summary>
        public HealthInsuranceBeitragValues op_Assign(HealthInsuranceBeitragValues other)
        {
            kv1000An.op_Assign(other.kv1000An);
            kv1000Ag.op_Assign(other.kv1000Ag);
            kv2000An.op_Assign(other.kv2000An);
            kv2000Ag.op_Assign(other.kv2000Ag);
            kv3000An.op_Assign(other.kv3000An);
            kv3000Ag.op_Assign(other.kv3000Ag);
            kv6000An.op_Assign(other.kv6000An);
            kv6000Ag.op_Assign(other.kv6000Ag);
            rv0100An.op_Assign(other.rv0100An);
            rv0100Ag.op_Assign(other.rv0100Ag);
            rv0200An.op_Assign(other.rv0200An);
            rv0200Ag.op_Assign(other.rv0200Ag);
            rv0300An.op_Assign(other.rv0300An);
            rv0300Ag.op_Assign(other.rv0300Ag);
            rv0400An.op_Assign(other.rv0400An);
            rv0400Ag.op_Assign(other.rv0400Ag);
            rv0500An.op_Assign(other.rv0500An);
            rv0500Ag.op_Assign(other.rv0500Ag);
            rv0600An.op_Assign(other.rv0600An);
            rv0600Ag.op_Assign(other.rv0600Ag);
            av0010An.op_Assign(other.av0010An);
            av0010Ag.op_Assign(other.av0010Ag);
            av0020An.op_Assign(other.av0020An);
            av0020Ag.op_Assign(other.av0020Ag);
            pv0001An.op_Assign(other.pv0001An);
            pv0001Ag.op_Assign(other.pv0001Ag);
            u1.op_Assign(other.u1);
            u2.op_Assign(other.u2);
            kvAn.op_Assign(other.kvAn);
            kvAg.op_Assign(other.kvAg);
            pvAn.op_Assign(other.pvAn);
            pvAg.op_Assign(other.pvAg);
            aagErstattung.op_Assign(other.aagErstattung);
            aagErstattungUeberweisung.op_Assign(other.aagErstattungUeberweisung);
            pauschSteuer.op_Assign(other.pauschSteuer);
            atzFehler = other.atzFehler;
            blockFehler = other.blockFehler;
            return this;
        }

        /// <summary>
        /// Same result as op_Assign, under a plain name.
        /// </summary>
        public HealthInsuranceBeitragValues Assign(HealthInsuranceBeitragValues other)
        {
            return op_Assign(other);
        }

        /// <summary>
        /// Stores a newly built sum in result; the object result referred to before is only
        /// replaced here, not disposed.
        /// </summary>
        public void op_Addition(ref HealthInsuranceBeitragValues result, HealthInsuranceBeitragValues other)
        {
            result = this + other;
        }

        /// <summary>
        /// Adds two sets field by field into a temporary that the using block disposes on exit. The
        /// return builds a fresh copy through the copy constructor, and that copy is taken before
        /// the temporary is disposed, so the caller gets an instance with its own ExactFloat
        /// fields.
        /// </summary>
        public static HealthInsuranceBeitragValues operator +(HealthInsuranceBeitragValues h, HealthInsuranceBeitragValues other)
        {
            var result = new HealthInsuranceBeitragValues();
            using (result)
            {
                result.kv1000An.op_Assign(h.kv1000An + other.kv1000An);
                result.kv1000Ag.op_Assign(h.kv1000Ag + other.kv1000Ag);
                result.kv2000An.op_Assign(h.kv2000An + other.kv2000An);
                result.kv2000Ag.op_Assign(h.kv2000Ag + other.kv2000Ag);
                result.kv3000An.op_Assign(h.kv3000An + other.kv3000An);
                result.kv3000Ag.op_Assign(h.kv3000Ag + other.kv3000Ag);
                result.kv6000An.op_Assign(h.kv6000An + other.kv6000An);
                result.kv6000Ag.op_Assign(h.kv6000Ag + other.kv6000Ag);
                result.rv0100An.op_Assign(h.rv0100An + other.rv0100An);
                result.rv0100Ag.op_Assign(h.rv0100Ag + other.rv0100Ag);
                result.rv0200An.op_Assign(h.rv0200An + other.rv0200An);
                result.rv0200Ag.op_Assign(h.rv0200Ag + other.rv0200Ag);
                result.rv0300An.op_Assign(h.rv0300An + other.rv0300An);
                result.rv0300Ag.op_Assign(h.rv0300Ag + other.rv0300Ag);
                result.rv0400An.op_Assign(h.rv0400An + other.rv0400An);
                result.rv0400Ag.op_Assign(h.rv0400Ag + other.rv0400Ag);
                result.rv0500An.op_Assign(h.rv0500An + other.rv0500An);
                result.rv0500Ag.op_Assign(h.rv0500Ag + other.rv0500Ag);
                result.rv0600An.op_Assign(h.rv0600An + other.rv0600An);
                result.rv0600Ag.op_Assign(h.rv0600Ag + other.rv0600Ag);
                result.av0010An.op_Assign(h.av0010An + other.av0010An);
                result.av0010Ag.op_Assign(h.av0010Ag + other.av0010Ag);
                result.av0020An.op_Assign(h.av0020An + other.av0020An);
                result.av0020Ag.op_Assign(h.av0020Ag + other.av0020Ag);
                result.pv0001An.op_Assign(h.pv0001An + other.pv0001An);
                result.pv0001Ag.op_Assign(h.pv0001Ag + other.pv0001Ag);
                result.u1.op_Assign(h.u1 + other.u1);
                result.u2.op_Assign(h.u2 + other.u2);
                result.kvAn.op_Assign(h.kvAn + other.kvAn);
                result.kvAg.op_Assign(h.kvAg + other.kvAg);
                result.pvAn.op_Assign(h.pvAn + other.pvAn);
                result.pvAg.op_Assign(h.pvAg + other.pvAg);
                result.aagErstattung.op_Assign(h.aagErstattung + other.aagErstattung);
                result.aagErstattungUeberweisung.op_Assign(h.aagErstattungUeberweisung + other.aagErstattungUeberweisung);
                result.pauschSteuer.op_Assign(h.pauschSteuer + other.pauschSteuer);
                // atzFehler is true if either side has it set.
                result.atzFehler = h.atzFehler || other.atzFehler ? true : false;
                result.blockFehler = other.blockFehler | h.blockFehler;
                return new HealthInsuranceBeitragValues(result);
            }
        }

        /// <summary>
        /// Subtraction is built as adding the negation; the negated temporary is disposed once the
        /// sum has been copied out.
        /// </summary>
        public static HealthInsuranceBeitragValues operator -(HealthInsuranceBeitragValues h, HealthInsuranceBeitragValues other)
        {
            using (var negated = -other)
            {
                return h + negated;
            }
        }

        /// <summary>
        /// Starts from a copy of h so the flags carry over unchanged, then sets each value to zero
        /// minus the original, so 12.5 becomes -12.5 and negating twice gives the original values
        /// back. As with addition, a fresh copy is returned before the temporary is disposed.
        /// </summary>
        public static HealthInsuranceBeitragValues operator -(HealthInsuranceBeitragValues h)
        {
            var result = new HealthInsuranceBeitragValues(h);
            using (result)
            {
                result.kv1000An.op_Assign(new ExactFloat(0.0) - h.kv1000An);
                result.kv1000Ag.op_Assign(new ExactFloat(0.0) - h.kv1000Ag);
                result.kv2000An.op_Assign(new ExactFloat(0.0) - h.kv2000An);
                result.kv2000Ag.op_Assign(new ExactFloat(0.0) - h.kv2000Ag);
                result.kv3000An.op_Assign(new ExactFloat(0.0) - h.kv3000An);
                result.kv3000Ag.op_Assign(new ExactFloat(0.0) - h.kv3000Ag);
                result.kv6000An.op_Assign(new ExactFloat(0.0) - h.kv6000An);
                result.kv6000Ag.op_Assign(new ExactFloat(0.0) - h.kv6000Ag);
                result.rv0100An.op_Assign(new ExactFloat(0.0) - h.rv0100An);
                result.rv0100Ag.op_Assign(new ExactFloat(0.0) - h.rv0100Ag);
                result.rv0200An.op_Assign(new ExactFloat(0.0) - h.rv0200An);
                result.rv0200Ag.op_Assign(new ExactFloat(0.0) - h.rv0200Ag);
                result.rv0300An.op_Assign(new ExactFloat(0.0) - h.rv0300An);
                result.rv0300Ag.op_Assign(new ExactFloat(0.0) - h.rv0300Ag);
                result.rv0400An.op_Assign(new ExactFloat(0.0) - h.rv0400An);
                result.rv0400Ag.op_Assign(new ExactFloat(0.0) - h.rv0400Ag);
                result.rv0500An.op_Assign(new ExactFloat(0.0) - h.rv0500An);
                result.rv0500Ag.op_Assign(new ExactFloat(0.0) - h.rv0500Ag);
                result.rv0600An.op_Assign(new ExactFloat(0.0) - h.rv0600An);
                result.rv0600Ag.op_Assign(new ExactFloat(0.0) - h.rv0600Ag);
                result.av0010An.op_Assign(new ExactFloat(0.0) - h.av0010An);
                result.av0010Ag.op_Assign(new ExactFloat(0.0) - h.av0010Ag);
                result.av0020An.op_Assign(new ExactFloat(0.0) - h.av0020An);
                result.av0020Ag.op_Assign(new ExactFloat(0.0) - h.av0020Ag);
                result.pv0001An.op_Assign(new ExactFloat(0.0) - h.pv0001An);
                result.pv0001Ag.op_Assign(new ExactFloat(0.0) - h.pv0001Ag);
                result.u1.op_Assign(new ExactFloat(0.0) - h.u1);
                result.u2.op_Assign(new ExactFloat(0.0) - h.u2);
                result.kvAn.op_Assign(new ExactFloat(0.0) - h.kvAn);
                result.kvAg.op_Assign(new ExactFloat(0.0) - h.kvAg);
                result.pvAn.op_Assign(new ExactFloat(0.0) - h.pvAn);
                result.pvAg.op_Assign(new ExactFloat(0.0) - h.pvAg);
                result.aagErstattung.op_Assign(new ExactFloat(0.0) - h.aagErstattung);
                result.aagErstattungUeberweisung.op_Assign(new ExactFloat(0.0) - h.aagErstattungUeberweisung);
                result.pauschSteuer.op_Assign(new ExactFloat(0.0) - h.pauschSteuer);
                // Flags are copied, not inverted, so subtracting a set keeps its flags as it is
                // added.
                result.atzFehler = h.atzFehler;
                result.blockFehler = h.blockFehler;
                return new HealthInsuranceBeitragValues(result);
            }
        }

        /// <summary>
        /// Computes this + other into a temporary, copies it back through op_Assign, and disposes
        /// the temporary; since op_Assign copies the flags, this instance ends up with the ORed
        /// flags of both sets.
        /// </summary>
        public HealthInsuranceBeitragValues op_AdditionAssignment(HealthInsuranceBeitragValues other)
        {
            using (var result = this + other)
            {
                op_Assign(result);
            }
            return this;
        }

        /// <summary>
        /// Same pattern as op_AdditionAssignment; because subtraction adds the negated set, the
        /// flags of other are also ORed in rather than removed.
        /// </summary>
        public HealthInsuranceBeitragValues op_SubtractionAssignment(HealthInsuranceBeitragValues other)
        {
            using (var result = this - other)
            {
                op_Assign(result);
            }
            return this;
        }
        #endregion

        #region Methoden

        /// <summary>
        /// Zeroes all 35 value fields and leaves atzFehler and blockFehler as they are.
        /// </summary>
        public void Reset()
        {
            kv1000An.op_Assign(0.0);
            kv1000Ag.op_Assign(0.0);
            kv2000An.op_Assign(0.0);
            kv2000Ag.op_Assign(0.0);
            kv3000An.op_Assign(0.0);
            kv3000Ag.op_Assign(0.0);
            kv6000An.op_Assign(0.0);
            kv6000Ag.op_Assign(0.0);
            rv0100An.op_Assign(0.0);
            rv0100Ag.op_Assign(0.0);
            rv0200An.op_Assign(0.0);
            rv0200Ag.op_Assign(0.0);
            rv0300An.op_Assign(0.0);
            rv0300Ag.op_Assign(0.0);
            rv0400An.op_Assign(0.0);
            rv0400Ag.op_Assign(0.0);
            rv0500An.op_Assign(0.0);
            rv0500Ag.op_Assign(0.0);
            rv0600An.op_Assign(0.0);
            rv0600Ag.op_Assign(0.0);
            av0010An.op_Assign(0.0);
            av0010Ag.op_Assign(0.0);
            av0020An.op_Assign(0.0);
            av0020Ag.op_Assign(0.0);
            pv0001An.op_Assign(0.0);
            pv0001Ag.op_Assign(0.0);
            u1.op_Assign(0.0);
            u2.op_Assign(0.0);
            kvAn.op_Assign(0.0);
            kvAg.op_Assign(0.0);
            pvAn.op_Assign(0.0);
            pvAg.op_Assign(0.0);
            pauschSteuer.op_Assign(0.0);
            aagErstattung.op_Assign(0.0);
            aagErstattungUeberweisung.op_Assign(0.0);
        }

        /// <summary>
        /// True if any of the 35 value fields is non-zero; the flags play no part. The
        /// non-short-circuit | calls IsZero on every field even after a non-zero one is found.
        /// </summary>
        public bool HasValues()
        {
            return
                !kv1000Ag.IsZero()
                | !kv1000An.IsZero()
                | !kv2000Ag.IsZero()
                | !kv2000An.IsZero()
                | !kv3000Ag.IsZero()
                | !kv3000An.IsZero()
                | !kv6000Ag.IsZero()
                | !kv6000An.IsZero()
                | !rv0100An.IsZero()
                | !rv0100Ag.IsZero()
                | !rv0200An.IsZero()
                | !rv0200Ag.IsZero()
                | !rv0300An.IsZero()
                | !rv0300Ag.IsZero()
                | !rv0400An.IsZero()
                | !rv0400Ag.IsZero()
                | !rv0500An.IsZero()
                | !rv0500Ag.IsZero()
                | !rv0600An.IsZero()
                | !rv0600Ag.IsZero()
                | !av0010Ag.IsZero()
                | !av0010An.IsZero()
                | !av0020Ag.IsZero()
                | !av0020An.IsZero()
                | !pv0001Ag.IsZero()
                | !pv0001An.IsZero()
                | !u1.IsZero()
                | !u2.IsZero()
                | !kvAg.IsZero()
                | !kvAn.IsZero()
                | !pvAg.IsZero()
                | !pvAn.IsZero()
                | !aagErstattung.IsZero()
                | !aagErstattungUeberweisung.IsZero()
                | !pauschSteuer.IsZero();
        }

        /// <summary>
        /// Copies the numbered kv codes together with the kvAg/kvAn pair, both sides of each; no
        /// other field and no flag is touched.
        /// </summary>
        public void CopyKvFrom(HealthInsuranceBeitragValues other)
        {
            kv1000Ag.op_Assign(other.kv1000Ag);
            kv1000An.op_Assign(other.kv1000An);
            kv2000Ag.op_Assign(other.kv2000Ag);
            kv2000An.op_Assign(other.kv2000An);
            kv3000Ag.op_Assign(other.kv3000Ag);
            kv3000An.op_Assign(other.kv3000An);
            kv6000Ag.op_Assign(other.kv6000Ag);
            kv6000An.op_Assign(other.kv6000An);
            kvAg.op_Assign(other.kvAg);
            kvAn.op_Assign(other.kvAn);
        }

        /// <summary>
        /// Copies both sides of every numbered rv code and nothing else.
        /// </summary>
        public void CopyRvFrom(HealthInsuranceBeitragValues other)
        {
            rv0100Ag.op_Assign(other.rv0100Ag);
            rv0100An.op_Assign(other.rv0100An);
            rv0200Ag.op_Assign(other.rv0200Ag);
            rv0200An.op_Assign(other.rv0200An);
            rv0300Ag.op_Assign(other.rv0300Ag);
            rv0300An.op_Assign(other.rv0300An);
            rv0400Ag.op_Assign(other.rv0400Ag);
            rv0400An.op_Assign(other.rv0400An);
            rv0500Ag.op_Assign(other.rv0500Ag);
            rv0500An.op_Assign(other.rv0500An);
            rv0600Ag.op_Assign(other.rv0600Ag);
            rv0600An.op_Assign(other.rv0600An);
        }

        /// <summary>
        /// Copies both sides of the two av codes only.
        /// </summary>
        public void CopyAvFrom(HealthInsuranceBeitragValues other)
        {
            av0010Ag.op_Assign(other.av0010Ag);
            av0010An.op_Assign(other.av0010An);
            av0020Ag.op_Assign(other.av0020Ag);
            av0020An.op_Assign(other.av0020An);
        }

        /// <summary>
        /// Copies the numbered pv code together with the pvAg/pvAn pair.
        /// </summary>
        public void CopyPvFrom(HealthInsuranceBeitragValues other)
        {
            pv0001Ag.op_Assign(other.pv0001Ag);
            pv0001An.op_Assign(other.pv0001An);
            pvAg.op_Assign(other.pvAg);
            pvAn.op_Assign(other.pvAn);
        }

        /// <summary>
        /// The u1 and u2 values have separate copy methods; pauschSteuer and the aag fields have
        /// none and move only through op_Assign or the operators.
        /// </summary>
        public void CopyU1From(HealthInsuranceBeitragValues other)
        {
            u1.op_Assign(other.u1);
        }

        public void CopyU2From(HealthInsuranceBeitragValues other)
        {
            u2.op_Assign(other.u2);
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// Only disposing true releases the fields, in reverse order of their declaration; with
        /// false nothing is done.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                pauschSteuer.Dispose();
                aagErstattungUeberweisung.Dispose();
                aagErstattung.Dispose();
                pvAg.Dispose();
                pvAn.Dispose();
                kvAg.Dispose();
                kvAn.Dispose();
                u2.Dispose();
                u1.Dispose();
                pv0001Ag.Dispose();
                pv0001An.Dispose();
                av0020Ag.Dispose();
                av0020An.Dispose();
                av0010Ag.Dispose();
                av0010An.Dispose();
                rv0600Ag.Dispose();
                rv0600An.Dispose();
                rv0500Ag.Dispose();
                rv0500An.Dispose();
                rv0400Ag.Dispose();
                rv0400An.Dispose();
                rv0300Ag.Dispose();
                rv0300An.Dispose();
                rv0200Ag.Dispose();
                rv0200An.Dispose();
                rv0100Ag.Dispose();
                rv0100An.Dispose();
                kv6000Ag.Dispose();
                kv6000An.Dispose();
                kv3000Ag.Dispose();
                kv3000An.Dispose();
                kv2000Ag.Dispose();
                kv2000An.Dispose();
                kv1000Ag.Dispose();
                kv1000An.Dispose();
            }
        }

        /// <summary>
        /// Releases all owned ExactFloat fields and tells the garbage collector not to run a
        /// finalizer for this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
