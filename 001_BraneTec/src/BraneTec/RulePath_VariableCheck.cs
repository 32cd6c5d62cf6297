/*
 * Rule path that compares a user variable against an expression, holding the variable as an index
 * into the static Variables list shared by every instance, with operator and expression strings
 * that are stored but not evaluated here. Only VarIndex is serialized; Variable resolves it
 * through the list, so the copy constructor needs Variables loaded.
 */
using System;
using System.Collections.Generic;

namespace BraneTec
{
    [Serializable]
    public class RulePath_VariableCheck : RulePath
    {
        public static List<UserVariable> Variables;
        int Var_Index;

        protected string _Operator;

        protected string _Expression;

        public string Operator { get => _Operator; set => _Operator = value; }

        public int VarIndex { get => Var_Index; set => Var_Index = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute]
        public UserVariable Variable
        {
            get => Variables[VarIndex];
            // Stores the variable's own index field, which must equal its position in Variables
            // for the getter to return the same variable.
            set => VarIndex = value.index;
        }

        public string Expression { get => _Expression; set => _Expression = value; }

        private void Initialize(string _Display, int _Var_Index, string _Operator, string _Expression, int _PathCorrect, int _PathFailed, int _Index)
        {
            Display = _Display;
            VarIndex = _Var_Index;
            Operator = _Operator;
            CorrectDestination = _PathCorrect;
            FailedDestination = _PathFailed;
            Expression = _Expression;
            index = _Index;
        }

        public RulePath_VariableCheck(RulePath_VariableCheck VarRulePath, int _Index)
        {
            Initialize(VarRulePath.Display,
            VarRulePath.Variable.index,
            VarRulePath.Operator,
            VarRulePath.Expression,
            VarRulePath.CorrectDestination,
            VarRulePath.FailedDestination,
            _Index);

            HideWhenRuleFailed = VarRulePath.HideWhenRuleFailed;
        }

        public RulePath_VariableCheck()
        {
            // VarIndex -1 with empty operator and expression marks a rule with no variable chosen;
            // reading Variable throws until VarIndex is set.
            Initialize(string.Empty, -1, string.Empty, string.Empty, 0, 0, -1);
        }

        public override string StringDisplay
        {
            get
            {
                int VIndex = Variable.index;
                return Display + " = " + DestinationDisplayString(CorrectDestination) + " : " + DestinationDisplayString(FailedDestination);
            }
        }
    }
}
