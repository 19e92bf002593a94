/*
 * Computes order totals from a table of positions: net sum, discount, reduced and normal VAT, and
 * the final amount. Each LoadSummen or LoadSummenOrig call reads rows with Preis, Anzahl,
 * PreisProEinheit, MwStSatz and OhneRechnung columns and adds into the public decimal fields. The
 * clsBestellung overloads take discount and VAT rates from the order object and also copy the
 * results into a one-row table. LoadSummen spreads the discount over the VAT bases before taxing
 * them, while LoadSummenOrig taxes the undiscounted rows and applies the discount to the gross
 * total. The fields are never cleared, so a second call on the same instance adds onto the
 * previous totals.
 */
using System;
using System.Data;

namespace DalveDor.BLL
{
    public class clsSummen 
    {        
        /// <summary>
        /// Shared output table filled by both table-returning overloads. Its columns are added
        /// inside those methods, not here.
        /// </summary>
        DataTable dt=new DataTable("Summen");
        /// <summary>
        /// Summe aller Positionen
        /// </summary>
        public decimal dcSumme = new decimal();    
        /// <summary>
        /// Summe + MwStNormal + MwStRedu
        /// </summary>
        public decimal dcGesamtSumme = new decimal();
        /// <summary>
        /// Gesamtsumme mit Abzug des Rabattes
        /// </summary>
        public decimal dcGesamtSummeMitRabatt = new decimal();
        /// <summary>
        /// Rabatt
        /// </summary>
        public decimal dcRabatt = new decimal();
        /// <summary>
        /// Rabattsumme
        /// </summary>
        public decimal dcRabattSumme = new decimal();
        /// <summary>
        /// Mehrwertsteuer reduziert
        /// </summary>
        public decimal dcMwStRedu = new decimal();
        /// <summary>
        /// Mehrwertsteuer normal
        /// </summary>
        public decimal dcMwStNormal = new decimal();

        /// <summary>
        /// Net bases per VAT class (untaxed, reduced, normal), filled row by row and then scaled by
        /// the discount before VAT is taken from them. Only LoadSummen uses them.
        /// </summary>
        private decimal dcSummeMwStOhne = new decimal();
        private decimal dcSummeMwStRedu = new decimal();
        private decimal dcSummeMwStNormal = new decimal();

        /// <summary>
        /// Takes the raw discount and discount-type values plus both VAT rates in percent. Results
        /// go only into the public fields.
        /// </summary>
        public void LoadSummen(DataTable dtPositionen, object RabattProzent, object Rabatt, decimal MwStNormal, decimal MwStReduziert)
        {
            Boolean bRabattProzent = true;
            // A null or empty discount keeps dcRabatt at its current value, which is zero on a new
            // instance, and keeps percentage mode.
            if (Rabatt != null && !Rabatt.ToString().Equals(""))
            {
                // Any failure is swallowed. An unparseable Rabatt leaves dcRabatt unchanged. A
                // null RabattProzent throws only after dcRabatt is set, so that discount then
                // counts as a percentage.
                try
                {
                    dcRabatt = Convert.ToDecimal(Rabatt);
                    // Only the text true, in any letter case, selects a percentage; any other
                    // value makes Rabatt an absolute amount.
                    if (!RabattProzent.ToString().ToLower().Equals("true"))
                    {
                        bRabattProzent = false;
                    }
                }
                catch
                {
                }
            }

            foreach (DataRow dr in dtPositionen.Rows)
            {
                // Positions flagged OhneRechnung are skipped entirely and add to no total.
                if (dr["OhneRechnung"].ToString().ToLower().Equals("true"))
                {
                    continue;
                }

                // These unboxing casts need the columns typed exactly as decimal and Int32;
                // another type or DBNull throws InvalidCastException.
                decimal dcPreis = (decimal)dr["Preis"];
                int iAnzahl = (int)dr["Anzahl"];
                int iPreisProEinheit = 1;
                // A missing or non-positive pricing unit becomes 1, which also keeps the division
                // below from dividing by zero.
                if (dr["PreisProEinheit"] != DBNull.Value)
                {
                    iPreisProEinheit = (int)dr["PreisProEinheit"];
                    if (iPreisProEinheit < 1) iPreisProEinheit = 1;
                }

                // Price is per pricing unit: Preis 12.00, Anzahl 5 and PreisProEinheit 10 give
                // 12.00 × 5 / 10 = 6.00.
                decimal dc = dcPreis * iAnzahl / iPreisProEinheit;
                int iMwStSatz = (int)dr["MwStSatz"];
                // Rate code 1 is the reduced class and 2 the normal class; every other code is
                // treated as untaxed.
                if (iMwStSatz == 1)
                {
                    dcSummeMwStRedu += dc;
                }
                else if (iMwStSatz == 2)
                {
                    dcSummeMwStNormal += dc;
                }
                else
                {
                    dcSummeMwStOhne += dc;
                }
                dcSumme += dc;
            }

            // A zero or negative discount skips all discount handling and leaves dcRabattSumme at
            // its current value.
            if (dcRabatt > 0)
            {
                if (bRabattProzent)
                {
                    // Percentage mode scales the net sum and each VAT base by the same factor:
                    // Rabatt 10 on a net sum of 200 gives 200 × 0.9 = 180 and a discount amount of
                    // 20.
                    dcGesamtSumme = dcSumme * (1 - dcRabatt / 100);
                    dcRabattSumme = dcSumme - dcGesamtSumme;

                    if (dcSummeMwStRedu > 0)
                    {
                        dcSummeMwStRedu *= 1 - dcRabatt / 100;
                    }
                    if (dcSummeMwStNormal > 0)
                    {
                        dcSummeMwStNormal *= 1 - dcRabatt / 100;
                    }
                    if (dcSummeMwStOhne > 0)
                    {
                        dcSummeMwStOhne *= 1 - dcRabatt / 100;
                    }
                }
                else
                {
                    // Absolute mode splits the amount over the VAT bases in proportion to their
                    // share of the net sum. With 150 of 200 in the normal class, a discount of 20
                    // takes 150 / 200 × 20 = 15 from it, leaving 135.
                    dcGesamtSumme = dcSumme - dcRabatt;
                    dcRabattSumme = dcRabatt;

                    if (dcSummeMwStRedu > 0)
                    {
                        dcSummeMwStRedu -= (dcSummeMwStRedu / dcSumme) * dcRabatt;
                    }
                    if (dcSummeMwStNormal > 0)
                    {
                        dcSummeMwStNormal -= (dcSummeMwStNormal / dcSumme) * dcRabatt;
                    }
                    if (dcSummeMwStOhne > 0)
                    {
                        dcSummeMwStOhne -= (dcSummeMwStOhne / dcSumme) * dcRabatt;
                    }
                }
            }
            else
            {
                dcGesamtSumme = dcSumme;
            }

            // VAT is taken from the discounted bases with the rate in percent: a normal base of
            // 135 at 19 gives 135 / 100 × 19 = 25.65. The untaxed base is adjusted but never
            // taxed.
            dcMwStRedu = dcSummeMwStRedu / 100 * MwStReduziert;
            dcMwStNormal = dcSummeMwStNormal / 100 * MwStNormal;

            // Here dcGesamtSumme is the discounted net amount, so dcGesamtSummeMitRabatt is that
            // amount plus both VAT amounts.
            dcGesamtSummeMitRabatt = dcGesamtSumme + dcMwStNormal + dcMwStRedu;
        }

        /// <summary>
        /// Runs the same computation as the overload above, with discount, discount mode and VAT
        /// rates read from the order object. It also returns the results as one row in the
        /// instance's table.
        /// </summary>
        public DataTable LoadSummen(DataTable dtPositionen, clsBestellung Bestellung)
        {
            Boolean bRabattProzent = true;
            if (Bestellung._Rabatt != null && !Bestellung._Rabatt.ToString().Equals(""))
            {
                try
                {
                    dcRabatt = Convert.ToDecimal(Bestellung._Rabatt);
                    if (!Bestellung._RabattProzent.ToString().ToLower().Equals("true"))
                    {
                        bRabattProzent = false;
                    }
                }
                catch
                {
                }
            }

            foreach (DataRow dr in dtPositionen.Rows)
            {
                if (dr["OhneRechnung"].ToString().ToLower().Equals("true"))
                {
                    continue;
                }

                decimal dcPreis = (decimal)dr["Preis"];
                int iAnzahl = (int)dr["Anzahl"];
                int iPreisProEinheit = 1;
                if (dr["PreisProEinheit"] != DBNull.Value)
                {
                    iPreisProEinheit = (int)dr["PreisProEinheit"];
                    if (iPreisProEinheit < 1) iPreisProEinheit = 1;
                }

                decimal dc = dcPreis * iAnzahl / iPreisProEinheit;
                int iMwStSatz = (int)dr["MwStSatz"];
                if (iMwStSatz == 1)
                {
                    dcSummeMwStRedu += dc;
                }
                else if (iMwStSatz == 2)
                {
                    dcSummeMwStNormal += dc;
                }
                else
                {
                    dcSummeMwStOhne += dc;
                }
                dcSumme += dc;
            }

            if (dcRabatt > 0)
            {
                if (bRabattProzent)
                {
                    dcGesamtSumme = dcSumme * (1 - dcRabatt / 100);
                    dcRabattSumme = dcSumme - dcGesamtSumme;

                    if (dcSummeMwStRedu > 0)
                    {
                        dcSummeMwStRedu *= 1 - dcRabatt / 100;
                    }
                    if (dcSummeMwStNormal > 0)
                    {
                        dcSummeMwStNormal *= 1 - dcRabatt / 100;
                    }
                    if (dcSummeMwStOhne > 0)
                    {
                        dcSummeMwStOhne *= 1 - dcRabatt / 100;
                    }
                }
                else
                {
                    dcGesamtSumme = dcSumme - dcRabatt;
                    dcRabattSumme = dcRabatt;

                    if (dcSummeMwStRedu > 0)
                    {
                        dcSummeMwStRedu -= (dcSummeMwStRedu / dcSumme) * dcRabatt;
                    }
                    if (dcSummeMwStNormal > 0)
                    {
                        dcSummeMwStNormal -= (dcSummeMwStNormal / dcSumme) * dcRabatt;
                    }
                    if (dcSummeMwStOhne > 0)
                    {
                        dcSummeMwStOhne -= (dcSummeMwStOhne / dcSumme) * dcRabatt;
                    }
                }
            }
            else
            {
                dcGesamtSumme = dcSumme;
            }

            dcMwStRedu = dcSummeMwStRedu / 100 * (decimal)Bestellung._MwStReduziert;
            dcMwStNormal = dcSummeMwStNormal / 100 * (decimal)Bestellung._MwStNormal;

            dcGesamtSummeMitRabatt = dcGesamtSumme + dcMwStNormal + dcMwStRedu;

            // Columns.Add throws if a column of that name already exists. Between them, this
            // overload and the table-returning LoadSummenOrig can therefore run only once per
            // instance.
            dt.Columns.Add("Summe", typeof(Decimal));
            dt.Columns.Add("GesamtSumme", typeof(Decimal));
            dt.Columns.Add("GesamtSummeMitRabatt", typeof(Decimal));
            dt.Columns.Add("Rabatt", typeof(Decimal));
            dt.Columns.Add("RabattSumme", typeof(Decimal));
            dt.Columns.Add("MwStRedu", typeof(Decimal));
            dt.Columns.Add("MwStNormal", typeof(Decimal));

            // The single row mirrors the public fields at the end of the computation. Column names
            // match the field names without the dc prefix.
            DataRow drSumme = dt.NewRow();

            drSumme["Summe"] = dcSumme;
            drSumme["GesamtSumme"] = dcGesamtSumme;
            drSumme["GesamtSummeMitRabatt"] = dcGesamtSummeMitRabatt;
            drSumme["Rabatt"] = dcRabatt;
            drSumme["RabattSumme"] = dcRabattSumme;
            drSumme["MwStRedu"] = dcMwStRedu;
            drSumme["MwStNormal"] = dcMwStNormal;

            dt.Rows.Add(drSumme);
            return dt;
        }

        /// <summary>
        /// In this variant the discount is applied to the gross total after VAT, and it is applied
        /// even when it is zero or negative. VAT here is computed from price × quantity divided by
        /// the pricing unit.
        /// </summary>
        public void LoadSummenOrig(DataTable dtPositionen, object RabattProzent, object Rabatt, decimal MwStNormal, decimal MwStReduziert)
        {
            Boolean bRabattProzent = true;
            if (Rabatt != null && !Rabatt.ToString().Equals(""))
            {
                try
                {
                    dcRabatt = Convert.ToDecimal(Rabatt);
                    if (!RabattProzent.ToString().ToLower().Equals("true"))
                    {
                        bRabattProzent = false;
                    }
                }
                catch
                {
                }
            }

            foreach (DataRow dr in dtPositionen.Rows)
            {
                if (dr["OhneRechnung"].ToString().ToLower().Equals("true"))
                {
                    continue;
                }

                decimal dcPreis = (decimal)dr["Preis"];
                int iAnzahl = (int)dr["Anzahl"];
                int iPreisProEinheit = 1;
                if (dr["PreisProEinheit"] != DBNull.Value)
                {
                    iPreisProEinheit = (int)dr["PreisProEinheit"];
                    if (iPreisProEinheit < 1) iPreisProEinheit = 1;
                }

                // Unlike LoadSummen, the net line amount goes straight into dcSumme and no
                // per-class bases are kept.
                dcSumme += dcPreis * iAnzahl / iPreisProEinheit;
                int iMwStSatz = (int)dr["MwStSatz"];
                // The two checks are independent ifs. A row with any rate code other than 1 or 2
                // adds to the net sum but to no VAT amount.
                if (iMwStSatz == 1)
                {
                    // VAT is computed per row from the undiscounted line amount: a line of 6.00 at
                    // rate 7 adds 6.00 / 100 × 7 = 0.42.
                    dcMwStRedu += dcPreis *  iAnzahl / iPreisProEinheit / 100 * MwStReduziert;
                }
                if (iMwStSatz == 2)
                {
                    dcMwStNormal += dcPreis * iAnzahl / iPreisProEinheit / 100 * MwStNormal;                    
                }
            }

            // In this variant dcGesamtSumme is the gross amount including VAT, before any
            // discount.
            dcGesamtSumme = dcSumme + dcMwStNormal + dcMwStRedu;

            // Percentage mode: a gross total of 238 with Rabatt 10 gives 238 × 0.9 = 214.20 and a
            // discount amount of 23.80. With no discount given, dcRabatt is zero and the total
            // passes through unchanged.
            if (bRabattProzent)
            {
                dcGesamtSummeMitRabatt = dcGesamtSumme * (1 - dcRabatt / 100);
                dcRabattSumme = dcGesamtSumme - dcGesamtSummeMitRabatt;
            }
            else
            {
                // Absolute mode subtracts the amount from the gross total as it stands.
                dcGesamtSummeMitRabatt = dcGesamtSumme - dcRabatt;
                dcRabattSumme = dcRabatt;
            }
        }

        /// <summary>
        /// Table-returning counterpart of the variant above, taking discount, discount mode and VAT
        /// rates from the order object.
        /// </summary>
        public DataTable LoadSummenOrig(DataTable dtPositionen, clsBestellung Bestellung)
        {
            Boolean bRabattProzent = true;
            if (Bestellung._Rabatt != null && !Bestellung._Rabatt.ToString().Equals(""))
            {
                try
                {
                    dcRabatt = Convert.ToDecimal(Bestellung._Rabatt);
                    if (!Bestellung._RabattProzent.ToString().ToLower().Equals("true"))
                    {
                        bRabattProzent = false;
                    }
                }
                catch
                {
                }
            }

            foreach (DataRow dr in dtPositionen.Rows)
            {
                if (dr["OhneRechnung"].ToString().ToLower().Equals("true"))
                {
                    continue;
                }

                decimal dcPreis = (decimal)dr["Preis"];
                int iAnzahl = (int)dr["Anzahl"];
                int iPreisProEinheit = 1;
                if (dr["PreisProEinheit"] != DBNull.Value)
                {
                    iPreisProEinheit = (int)dr["PreisProEinheit"];
                    if (iPreisProEinheit < 1) iPreisProEinheit = 1;
                }

                dcSumme += dcPreis * iAnzahl / iPreisProEinheit;
                int iMwStSatz = (int)dr["MwStSatz"];
                if (iMwStSatz == 1)
                {
                    dcMwStRedu += dcPreis * iAnzahl / iPreisProEinheit / 100 * (decimal)Bestellung._MwStReduziert;
                }
                if (iMwStSatz == 2)
                {
                    dcMwStNormal += dcPreis * iAnzahl / iPreisProEinheit / 100 * (decimal)Bestellung._MwStNormal;
                }
            }

            dcGesamtSumme = dcSumme + dcMwStNormal + dcMwStRedu;

            if (bRabattProzent)
            {
                dcGesamtSummeMitRabatt = dcGesamtSumme * (1 - dcRabatt / 100);
                dcRabattSumme = dcGesamtSumme - dcGesamtSummeMitRabatt;
            }
            else
            {
                dcGesamtSummeMitRabatt = dcGesamtSumme - dcRabatt;
                dcRabattSumme = dcRabatt;
            }

            // Builds the same seven-column result table as the LoadSummen overload. Calling both
            // on one instance therefore throws at the first Columns.Add.
            dt.Columns.Add("Summe", typeof(Decimal));
            dt.Columns.Add("GesamtSumme", typeof(Decimal));
            dt.Columns.Add("GesamtSummeMitRabatt", typeof(Decimal));
            dt.Columns.Add("Rabatt", typeof(Decimal));
            dt.Columns.Add("RabattSumme", typeof(Decimal));
            dt.Columns.Add("MwStRedu", typeof(Decimal));
            dt.Columns.Add("MwStNormal", typeof(Decimal));

            DataRow drSumme = dt.NewRow();

            drSumme["Summe"] = dcSumme;
            drSumme["GesamtSumme"] = dcGesamtSumme;
            drSumme["GesamtSummeMitRabatt"] = dcGesamtSummeMitRabatt;
            drSumme["Rabatt"] = dcRabatt;
            drSumme["RabattSumme"] = dcRabattSumme;
            drSumme["MwStRedu"] = dcMwStRedu;
            drSumme["MwStNormal"] = dcMwStNormal;

            dt.Rows.Add(drSumme);
            return dt;
        }
    }
}
