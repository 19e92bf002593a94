/*
 * Defines an exception that carries a GarbeRaLevel next to its message and optional inner
 * exception; the level is fixed when the exception is built and can only be read afterwards.
 */
using System;
using ElnoNoIvLOG.Contract;
using System.Windows.Forms;
using PrivaZa;
namespace GarbeRa
{
    [Serializable]
    public class GarbeRa : Exception
    {
        private readonly GarbeRaLevel _exceptionLevel;

        public GarbeRaLevel ExceptionLevel
        {
            get { return _exceptionLevel; }
        }

        public GarbeRa(string pMessage, GarbeRaLevel pLevel) : base(pMessage)
        {
            _exceptionLevel = pLevel;
        }

        /// <summary>
        /// The causing exception is passed to the base as InnerException, so its own stack trace
        /// stays with this one.
        /// </summary>
        public GarbeRa(string pMessage, GarbeRaLevel pLevel, Exception pInner): base(pMessage, pInner)
        {
            _exceptionLevel = pLevel;
        }

        /// <summary>
        /// Called by the serialization runtime to rebuild the exception from stored data.
        /// </summary>
        protected GarbeRa(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context):
            base(info, context)
        {
            
        }
    }
}
