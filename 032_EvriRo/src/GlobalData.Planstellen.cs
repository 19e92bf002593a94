/*
 * Caches the positions read through PersonalDB for the whole process. The Planstellen property
 * loads them on first read. refreshPlanstellen reloads them when the database timestamp differs
 * from the one stored at the last load, or when a reload is forced. A reload replaces the whole
 * dictionary and then raises PlanstellenRefreshed.
 */
using System;

using ZenraVo.BLL;

namespace EvriRo
{
    // The positions (Planstellen) cache of GlobalData, kept in its own piece: it needs
    // ZenraVo.BLL.PlanstellenDictionary and PersonalDB.GetPlanstellen/GetPlanstellenTimeStamp.
    public partial class GlobalData
    {
        private static PlanstellenDictionary planstellen = null;

        public delegate void PlanstellenRefreshedDelegate(object sender, EventArgs e);
        /// <summary>
        /// Raised after every reload with a null sender, since the class is static.
        /// </summary>
        public static event PlanstellenRefreshedDelegate PlanstellenRefreshed;

        public static PlanstellenDictionary Planstellen
        {

            get
            {
                // Loads only when empty, like Dienstgrade; a newer database timestamp is picked up
                // only through refreshPlanstellen.
                if (planstellen == null) refreshPlanstellen(false);
                return GlobalData.planstellen;
            }
        }

        public static void refreshPlanstellen(bool forceRefresh = false)
        {
            // Creates the shared personalDB from GlobalData.DAL if nothing has set it yet.
            if (GlobalData.personalDB == null)
            {
                GlobalData.personalDB = new PersonalDB(GlobalData.DAL);
                
            }
            bool newload = false;
            if (planstellen == null)
            {
                newload = true;
            }
            else
            {
                // With a loaded cache this costs one timestamp query on every call, even when
                // nothing has changed.
                if (!personalDB.GetPlanstellenTimeStamp().Equals(timeStampPlanstellen))
                {
                    newload = true;
                }
            }

            if (newload || forceRefresh)
            {
                planstellen = personalDB.GetPlanstellen();
                timeStampPlanstellen = personalDB.GetPlanstellenTimeStamp();
                if (PlanstellenRefreshed != null)
                    PlanstellenRefreshed(null, EventArgs.Empty);
            }
        }
    }
}
