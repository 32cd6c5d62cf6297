/*
 * Defines a book's variables: a name, an index and an initial value. The value is kept as an
 * object in the base, and each subclass casts it to its own type through Value. Stored variables
 * copy their starting value from these definitions.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Xml.Schema;


namespace DreamPath_StorytellerObjects
{
    [Serializable]
    [XmlInclude(typeof(SUserVariable_Numercial))]
    [XmlInclude(typeof(SUserVariable_Boolean))]
    public abstract class SUserVariable
    {
        //Feilds
        #region Feilds & Properties Zone
        protected string _Name;
        protected int _index;
        /// <summary>
        /// Boxed value shared by both kinds. Reading Value or calling ForceToString before anything
        /// is assigned throws, since the cast or call meets null.
        /// </summary>
        protected object _Value;

        public string Name
        {
            get{ return _Name;}
            set{ _Name = value;}
        }

        public int index
        {
            get{ return _index; }
            set{ _index = value;}
        }

        #endregion

        //Functions
        #region Functions
        public string ForceToString()
        {
            return _Value.ToString();
        }
        #endregion
    }

    [Serializable]
    public class SUserVariable_Numercial : SUserVariable
    {
        public const int MAX_VALUE = 100000;
        /// <summary>
        /// The range -100000 to 100000 is enforced by the stored numerical variable's setter, not
        /// by this class's Value.
        /// </summary>
        public const int MIN_VALUE = MAX_VALUE * -1;
        //Functions
        public SUserVariable_Numercial() { }
        
        public SUserVariable_Numercial(string VariName, int InitValue, int Index)
        {
            Name = VariName;
            Value = InitValue;
            index = Index;
        }

        //Propertyies
        #region Properties
        public int Value
        {
            get
            {
                return (int)_Value;
            }
            set
            {
                _Value = value;
            }

        }
        #endregion
    }

    [Serializable]
    public class SUserVariable_Boolean : SUserVariable
    {
        //Functions
        public SUserVariable_Boolean() { }

        public SUserVariable_Boolean(string VariName, bool InitValue, int Index)
        {
            Name = VariName;
            Value = InitValue;
            index = Index;
        }

        //Properties
        #region Feilds & Properties
        public bool Value
        {
            get { return (bool)_Value; }
            set { _Value = value; }
        }

        /// <summary>
        /// Same "On"/"Off" texts as the stored boolean's StringValue.
        /// </summary>
        public string SwitchValue
        {
            get
            {
                if (!Value)
                {return "Off";}
                else {return "On";}
            }
        }
        #endregion
    }
}
