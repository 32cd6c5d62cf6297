/*
 * Base for paths that route to one of two integer destinations: CorrectDestination when the rule
 * holds, FailedDestination when it does not, plus whether to hide the path on failure.
 */
using System;

namespace BraneTec
{
    [Serializable]
    public abstract class RulePath : BasePath
    {
        /// <summary>
        /// Defaults to true, so a new path is hidden when its rule fails unless this is cleared.
        /// </summary>
        protected bool _HideWhenRuleFailed = true;
        protected int _CorrectDestination;
        protected int _FailedDestination;

        public bool HideWhenRuleFailed
        {
            get
            {
                return _HideWhenRuleFailed;
            }
            set
            {
                _HideWhenRuleFailed = value;
            }
        }

        public int CorrectDestination
        {
            get
            {
                return _CorrectDestination;
            }
            set
            {
                _CorrectDestination = value;
            }
        }

        public int FailedDestination
        {
            get { return _FailedDestination; }
            set { _FailedDestination = value; }
        }
    }
}
