/*
 * Event data pairing a selected parameter object with a Type, both set once in the constructor and
 * read-only afterwards.
 */
namespace DrareVo
{
    #region Using Directives
    using System;

    #endregion

    public class ParameterSelectedEventArgs : EventArgs
    {
        private object _parameter;
        private Type _type;

        public object Parameter
        {
            get { return _parameter; }
        }

        public Type Type
        {
            get { return _type; }
        }

        /// <summary>
        /// Neither argument is checked, so nulls reach Parameter and Type unchanged.
        /// </summary>
        public ParameterSelectedEventArgs(object parameter, Type type)
        {
            _parameter = parameter;
            _type = type;
        }
    }
}
