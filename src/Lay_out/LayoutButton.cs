using System.ComponentModel;

namespace Lay_out
{
    /// <summary>
    /// One pedal button: its binds and the applications they go to.
    /// </summary>
    class LayoutButton
    {
        private BindingList<LayoutBind> _BindArray = new BindingList<LayoutBind>();
        private BindingList<AppStr> _ApplicArray = new BindingList<AppStr>();
        private bool _FirstMain = false;

        public BindingList<LayoutBind> BindArray
        {
            get { return _BindArray; }
        }
        public BindingList<AppStr> ApplicArray
        {
            get { return _ApplicArray; }
        }
        /// <summary>
        /// The binds go to the first listed application instead of the program in front.
        /// </summary>
        public bool FirstMain
        {
            get { return _FirstMain; }
            set { _FirstMain = value; }
        }
    }
}
