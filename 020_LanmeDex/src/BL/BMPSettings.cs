namespace LanmeDex.BL
{
    /// <summary>
    /// Where BMP draws each field of the service ID card, read by CFG.refreshConfigDaten from the
    /// plugin's config (keys da_*). DA_f_* are on the front, DA_b_* on the back; each _x/_y pair is
    /// the field's top-left corner in centimetres from the card's top-left corner, DA_*_dif(f) are
    /// line spacings in centimetres.
    /// </summary>
    public class BMPSettings
    {
        public double DA_b_angeh_x { get; set; }
        public double DA_b_angeh_y { get; set; }
        public double DA_b_dif { get; set; }
        public double DA_b_diff { get; set; }
        public double DA_b_regnr_x { get; set; }
        public double DA_b_regnr_y { get; set; }
        public double DA_b_vermerke_x { get; set; }
        public double DA_b_vermerke_y { get; set; }
        public double DA_f_datum_x { get; set; }
        public double DA_f_datum_y { get; set; }
        public double DA_f_diff { get; set; }
        public double DA_f_dstelle_x { get; set; }
        public double DA_f_dstelle_y { get; set; }
        public double DA_f_gebdat_x { get; set; }
        public double DA_f_gebdat_y { get; set; }
        public double DA_f_jahreX_x { get; set; }
        public double DA_f_jahreX_y { get; set; }
        public double DA_f_nachname_x { get; set; }
        public double DA_f_nachname_y { get; set; }
        public double DA_f_nation_x { get; set; }
        public double DA_f_nation_y { get; set; }
        public double DA_f_ort_x { get; set; }
        public double DA_f_ort_y { get; set; }
        public double DA_f_unterschr_x { get; set; }
        public double DA_f_unterschr_y { get; set; }
        public double DA_f_vorname_x { get; set; }
        public double DA_f_vorname_y { get; set; }
        public double DA_f_plz_x { get; set; }
        public double DA_f_plz_y { get; set; }
        public double DA_f_ortsteil_x { get; set; }
        public double DA_f_ortsteil_y { get; set; }
    }
}
