using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using ZenraVo.BLL;

namespace LanmeDex.BL
{
    /// <summary>
    /// Draws the front and back of the service ID card as bitmaps of the card's size at the card
    /// printer's DPI. Each field sits where BMPSettings puts it (centimetres from the card's top-left
    /// corner). The background images (a scan of the pre-printed card) are drawn only for the
    /// preview: the printer prints onto the pre-printed card, so the printout carries the data alone.
    /// Each redraw gives a new bitmap; the caller disposes the old one.
    /// </summary>
    public class BMP
    {
        private int width;
        private int height;
        private int dpi;
        private Image backgroundFront;
        private Image backgroundBack;
        private BMPSettings settings;
        private Font font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point);
        private Font fontBarcode = new Font("ElnoNo Barcode 128", 24f, FontStyle.Regular, GraphicsUnit.Point);

        public BMP(Bitmap pPapierFront, Bitmap pPapierBack, int pDPI, Image pBackgroundFront, Image pBackgroundBack, BMPSettings pSettings)
        {
            // Only the size is kept: the caller disposes these bitmaps when it takes a redrawn one.
            this.width = pPapierFront.Width;
            this.height = pPapierFront.Height;
            this.dpi = pDPI;
            this.backgroundFront = pBackgroundFront;
            this.backgroundBack = pBackgroundBack;
            this.settings = pSettings;
        }

        private float px(double pCM)
        {
            return (float)(pCM / 2.54 * this.dpi);
        }

        private Bitmap newPapier(Image pBackground, bool pPreview, out Graphics g)
        {
            Bitmap bitmap = new Bitmap(this.width, this.height);
            bitmap.SetResolution(this.dpi, this.dpi);
            g = Graphics.FromImage(bitmap);
            g.Clear(Color.White);
            if (pPreview && pBackground != null)
            {
                g.DrawImage(pBackground, 0, 0, this.width, this.height);
            }
            return bitmap;
        }

        /// <summary>
        /// Writes pText at the given place; nothing for null. Lines of a text with line breaks lie
        /// pDiff centimetres apart.
        /// </summary>
        private void write(Graphics g, string pText, double pX, double pY, double pDiff)
        {
            if (pText == null)
            {
                return;
            }
            string[] lines = pText.Replace("\r", "").Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                g.DrawString(lines[i], this.font, Brushes.Black, px(pX), px(pY + i * pDiff));
            }
        }

        /// <summary>
        /// Front: name, birth date, nationality, postcode and place of residence, the department
        /// (Dienststelle), the issue date (today), the issuer under the signature, and the cross in
        /// the box of the validity period: at jahreX for two years, DA_f_diff to the right of it for
        /// five years.
        /// </summary>
        public Bitmap redrawPapierFront(ref Personal pPersonal, string pAussteller, string pNation, string pWohnort, string pPLZ, bool pGueltigkeitsdauerZweiJahre, bool pPreview)
        {
            Graphics g;
            Bitmap bitmap = newPapier(this.backgroundFront, pPreview, out g);
            using (g)
            {
                BMPSettings s = this.settings;
                write(g, pPersonal.Nachname, s.DA_f_nachname_x, s.DA_f_nachname_y, s.DA_f_diff);
                write(g, pPersonal.Vorname, s.DA_f_vorname_x, s.DA_f_vorname_y, s.DA_f_diff);
                if (pPersonal.Geburtsdatum.HasValue)
                {
                    write(g, pPersonal.Geburtsdatum.Value.ToShortDateString(), s.DA_f_gebdat_x, s.DA_f_gebdat_y, s.DA_f_diff);
                }
                write(g, pNation, s.DA_f_nation_x, s.DA_f_nation_y, s.DA_f_diff);
                write(g, pPLZ, s.DA_f_plz_x, s.DA_f_plz_y, s.DA_f_diff);
                write(g, pWohnort, s.DA_f_ort_x, s.DA_f_ort_y, s.DA_f_diff);
                if (pPersonal.Abteilung != null)
                {
                    write(g, pPersonal.Abteilung.Bezeichnung, s.DA_f_dstelle_x, s.DA_f_dstelle_y, s.DA_f_diff);
                }
                write(g, DateTime.Today.ToShortDateString(), s.DA_f_datum_x, s.DA_f_datum_y, s.DA_f_diff);
                write(g, pAussteller, s.DA_f_unterschr_x, s.DA_f_unterschr_y, s.DA_f_diff);
                write(g, "X", pGueltigkeitsdauerZweiJahre ? s.DA_f_jahreX_x : s.DA_f_jahreX_x + s.DA_f_diff, s.DA_f_jahreX_y, s.DA_f_diff);
            }
            return bitmap;
        }

        /// <summary>
        /// Back: the affiliation (the company's name), the registration number in writing and, one
        /// line (DA_b_dif) below, as a Code 128 barcode, the district (Ortsteil, at the da_f_ortsteil
        /// place) and the chosen notes one under the other: their lines DA_b_dif apart, each note
        /// DA_b_diff below the last line of the one before. The notes come with their placeholders
        /// filled in (ctrVermerke); pDatum, the appointment date, fills any "#dtBestallung#" left.
        /// </summary>
        public Bitmap redrawPapierBack(ref Personal pPersonal, string pRegNr, string pDatum, ArrayList pVermerke, string pAngehoerigkeit, string pOrtsteil, bool pPreview)
        {
            Graphics g;
            Bitmap bitmap = newPapier(this.backgroundBack, pPreview, out g);
            using (g)
            {
                BMPSettings s = this.settings;
                write(g, pAngehoerigkeit, s.DA_b_angeh_x, s.DA_b_angeh_y, s.DA_b_dif);
                write(g, pRegNr, s.DA_b_regnr_x, s.DA_b_regnr_y, s.DA_b_dif);
                string barcode = pRegNr == null ? null : Code128.codeIt(pRegNr);
                if (barcode != null)
                {
                    g.DrawString(barcode, this.fontBarcode, Brushes.Black, px(s.DA_b_regnr_x), px(s.DA_b_regnr_y + s.DA_b_dif));
                }
                write(g, pOrtsteil, s.DA_f_ortsteil_x, s.DA_f_ortsteil_y, s.DA_b_dif);
                double y = s.DA_b_vermerke_y;
                if (pVermerke != null)
                {
                    foreach (List<string> vermerk in pVermerke)
                    {
                        foreach (string zeile in vermerk)
                        {
                            write(g, pDatum == null ? zeile : zeile.Replace("#dtBestallung#", pDatum), s.DA_b_vermerke_x, y, s.DA_b_dif);
                            y += s.DA_b_dif;
                        }
                        y += s.DA_b_diff;
                    }
                }
            }
            return bitmap;
        }
    }
}
