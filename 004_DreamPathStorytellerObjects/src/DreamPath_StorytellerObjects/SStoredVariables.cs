/*
 * Holds the per-state copy of each book variable: its current value and its position in the book's
 * variable definitions. Both subclasses share one static BookVariables list, and the Variable
 * property reads the definition at VarIndex from it. IntValue and StringValue give common forms,
 * so rule and expression code can treat both kinds alike.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;


namespace DreamPath_StorytellerObjects
{
    [Serializable]
    [XmlInclude(typeof(SStoredVariable_Numerical))]
    [XmlInclude(typeof(SStoredVariable_Boolean))]
    public abstract class SStoredVariable
    {
#region Feilds and Properties

        /// <summary>
        /// Static and declared on the base, so one list serves every stored variable of both kinds.
        /// The last constructor given a list replaces it for all; parameterless construction leaves
        /// it as it was.
        /// </summary>
        protected static List<SUserVariable> BookVariables;
        protected int var_index;

        public int VarIndex
        {
            get { return var_index; }
            set { var_index = value; }
        }
        
#endregion
#region Methods
        public abstract int IntValue();
        public abstract string StringValue();
        #endregion
    }
    [Serializable]
    public class SStoredVariable_Numerical : SStoredVariable
    {
#region Feilds and Properties

        protected int var_value;

        [XmlIgnore]
        public SUserVariable_Numercial Variable
        {
            // Not serialized, it is looked up from VarIndex on each read. It throws if
            // BookVariables was never set or the entry at that index is boolean.
            get { return (SUserVariable_Numercial)BookVariables[var_index]; }
        }

        public int Value
        {
            get { return var_value; }
            set 
            {
                // Clamped to -100000..100000: setting 250000 stores 100000 and setting -250000
                // stores -100000.
                if (value > SUserVariable_Numercial.MAX_VALUE)
                {
                    var_value = SUserVariable_Numercial.MAX_VALUE;
                }
                else if (value < SUserVariable_Numercial.MIN_VALUE)
                {
                    var_value = SUserVariable_Numercial.MIN_VALUE;
                }
                else
                    var_value = value; }
        }
        
#endregion

#region Methods
        
        public SStoredVariable_Numerical() : base() { }

        public SStoredVariable_Numerical(List<SUserVariable> Book_Vars) 
        {
            BookVariables = Book_Vars;
        }

        public SStoredVariable_Numerical(List<SUserVariable> Book_Vars, int Var_Index)
        {
            BookVariables = Book_Vars;
            VarIndex = Var_Index;
            // Starts from the definition's initial value, passed through the clamping setter; the
            // cast throws if that entry is not numeric.
            this.Value = ((SUserVariable_Numercial)Book_Vars[Var_Index]).Value;
        }

        public SStoredVariable_Numerical(List<SUserVariable> Book_Vars, SUserVariable_Numercial Var) 
        {
            BookVariables = Book_Vars;
            // The position comes from the definition's own index, which must equal its place in
            // Book_Vars for Variable to find it.
            VarIndex = Var.index;
            Value = Var.Value;
        }

        public override int IntValue()
        {
            return Value;
        }

        public override string StringValue()
        {
            return Value.ToString();
        }
#endregion
    }
    [Serializable]
    public class SStoredVariable_Boolean : SStoredVariable
    {
#region Feilds and Properties
        protected bool var_value;

        [XmlIgnore]
        public SUserVariable_Boolean Variable
        {
            get { return (SUserVariable_Boolean)BookVariables[var_index]; }
        }

        public bool Value
        {
            get { return var_value;}
            set { var_value = value;}
        }
        
#endregion
#region Methods
        
        public SStoredVariable_Boolean() : base() { }

        public SStoredVariable_Boolean(List<SUserVariable> Book_Vars)
        {
            BookVariables = Book_Vars;
        }

        public SStoredVariable_Boolean(List<SUserVariable> Book_Vars, int Var_Index)
        {
            BookVariables = Book_Vars;
            VarIndex = Var_Index;
            this.Value = ((SUserVariable_Boolean)Book_Vars[Var_Index]).Value;
        }

        public SStoredVariable_Boolean(List<SUserVariable> Book_Vars, SUserVariable_Boolean Var) 
        {
            BookVariables = Book_Vars;
            VarIndex = Var.index;
            Value = Var.Value;
        }

        public override int IntValue()
        {
            // Off is 0 and On is 1, so a boolean can appear as "#n" in arithmetic.
            if (Value == false) { return 0; }
            else { return 1; }
        }

        public override string StringValue()
        {
            // These are the texts RulesManager compares a boolean condition against.
            if (Value == false) { return "Off"; }
            else { return "On"; }
        }
#endregion
    }
}
