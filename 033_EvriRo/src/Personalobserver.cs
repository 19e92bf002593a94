using ZenraVo.BLL;


namespace EvriRo {
    /// <summary>
    /// Informationsweiterleitungsobjekt zwischen den Ansichten in diesem Modul damit keine
    /// fehler auftauchen die man bei einer Änderung in einer ansicht nicht in allen anderen 
    /// Ansichten was ändert sodass die Datenqualität hergestellt wird.
    /// </summary>
    public class Personalobserver {

        /// <summary>
        /// Decklaration eines delegaten(vergleichbar mit einem zeiger auf eine Funktion)
        /// </summary>
        /// <param name="newPersonal">Das Personal, das hinzugefügt wurde.</param>
        public delegate void personalAdded(Personal newPersonal);

        /// <summary>
        /// Decklaration eines delegaten(vergleichbar mit einem zeiger auf eine Funktion)
        /// </summary>
        /// <param name="deletedPersonal">Das Personal, das gelöscht wurde.</param>
        public delegate void personaldeleted(Personal deletedPersonal);

        /// <summary>
        /// Decklaration eines delegaten(vergleichbar mit einem zeiger auf eine Funktion)
        /// </summary>
        /// <param name="changedPersonal">Das Personal, das geändert wurde.</param>
        public delegate void personalChanged(Personal changedPersonal);

        /// <summary>
        /// Wird gefeuert wenn irgendwo eine Personal hinzugefügt wird.
        /// </summary>
        public event personalAdded OnPersonalAdded;
        /// <summary>
        /// Wird gefeuert wenn irgendwo eine Personal gelöscht wird.
        /// </summary>
        public event personaldeleted OnPersonalDeleted;
        /// <summary>
        /// Wird gefeuert wenn irgendwo in einer beliebigen Ansicht eine Personal geändert wird.
        /// </summary>
        public event personalChanged OnPersonalChanged;


        /// <summary>
        /// Konstruktor für den Personalobserver
        /// </summary>
        public Personalobserver() {
        }

        /// <summary>
        /// Löst das Event aus, dass eine Personal hinzugefügt wurde.
        /// </summary>
        /// <param name="newPersonal">Die hinzugefügte Personal.</param>
        public void FireAdded(Personal newPersonal) {
            // Events are raised synchronously on the caller's thread, and handlers run in
            // subscription order. An exception in one handler skips the rest and reaches the
            // caller. The null check covers the case with no subscribers.
            if (OnPersonalAdded != null)
                OnPersonalAdded(newPersonal);
        }

        /// <summary>
        /// Löst das Event aus, dass eine Personal geändert wurde.
        /// </summary>
        /// <param name="newPersonal">Die geänderte Personal.</param>
        public void FireChanged(Personal newPersonal) {
            // Same rules as FireAdded.
            if (OnPersonalChanged != null)
                OnPersonalChanged(newPersonal);
        }

        /// <summary>
        /// Löst das Event aus, dass eine Personal gelöscht wurde.
        /// </summary>
        /// <param name="PersonalTodelete">Die Personal die gelöscht wurde</param>
        public void FireDelete(Personal PersonalTodelete) {
            // This only notifies subscribers; nothing is deleted here.
            if (OnPersonalDeleted != null)
                OnPersonalDeleted(PersonalTodelete);
        }
    }
}
