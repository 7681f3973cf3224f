/*
 * Pairs a string value with an enabled flag; the setters store input unchanged, so Value may be
 * null and IsEnabled starts false.
 */
using BRARENEX.DAL.Core.Base;
using System;


namespace BRARENEX.DAL.Entities {
    public class ControlValue {


        private string _Value;
        private bool _IsEnabled;

        public String Value {
            get { return _Value; }
            set {
                _Value = value;
            }
        }

        public Boolean IsEnabled {
            get { return _IsEnabled; }
            set {
                _IsEnabled = value;
            }
        }
    }
}
