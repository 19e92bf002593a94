/*
 * Immutable settings that say how imported rows are matched: by number, or by a field given by
 * FieldId, together with the source IdColumn. All three values are fixed in the constructor.
 */
namespace ZenleLix.BLL
{
    public sealed class MappingConfig
    {
        private bool _IdentifyByNumber;
        private int _IdColumn;
        private int _FieldId;

        public bool IdentifyByNumber
        {
            get { return _IdentifyByNumber; }
        }

        public int FieldId
        {
            get { return _FieldId; }
        }

        public int IdColumn
        {
            get { return _IdColumn; }
        }

        public MappingConfig(bool pIdentifyByNumber, int pFieldId, int pIdColumn)
        {
            _IdentifyByNumber = pIdentifyByNumber;
            _FieldId = pFieldId;
            _IdColumn = pIdColumn;  
        }

        /// <summary>
        /// Matching by number is always valid. Otherwise FieldId must be positive, so (false, 0, 2)
        /// is invalid and (false, 5, 2) is valid. IdColumn is not checked.
        /// </summary>
        public bool isValid()
        {
            bool isValid = true;

            if (!_IdentifyByNumber)
            {
                isValid = _FieldId > 0;
            }

            return isValid;
        }
    }
}
