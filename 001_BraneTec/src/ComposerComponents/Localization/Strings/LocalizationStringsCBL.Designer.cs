namespace ComposerComponents.Localization.Strings {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LocalizationStringsCBL {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LocalizationStringsCBL() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ComposerComponents.Localization.Strings.LocalizationStringsCBL", typeof(LocalizationStringsCBL).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string actionDisableSave {
            get {
                return ResourceManager.GetString("actionDisableSave", resourceCulture);
            }
        }
        
        internal static string actionEnableSave {
            get {
                return ResourceManager.GetString("actionEnableSave", resourceCulture);
            }
        }
        
        internal static string actionGiveItem {
            get {
                return ResourceManager.GetString("actionGiveItem", resourceCulture);
            }
        }
        
        internal static string actionInserTo {
            get {
                return ResourceManager.GetString("actionInserTo", resourceCulture);
            }
        }
        
        internal static string Actions {
            get {
                return ResourceManager.GetString("Actions", resourceCulture);
            }
        }

        internal static string actionSavePoint {
            get {
                return ResourceManager.GetString("actionSavePoint", resourceCulture);
            }
        }
        
        internal static string actionSet {
            get {
                return ResourceManager.GetString("actionSet", resourceCulture);
            }
        }
        
        internal static string actionTakeItem {
            get {
                return ResourceManager.GetString("actionTakeItem", resourceCulture);
            }
        }
        
        internal static string actionVar {
            get {
                return ResourceManager.GetString("actionVar", resourceCulture);
            }
        }
        
        internal static string exceptionBookIsNotSupported {
            get {
                return ResourceManager.GetString("exceptionBookIsNotSupported", resourceCulture);
            }
        }
        
        internal static string fileDialogFileErrorMessage {
            get {
                return ResourceManager.GetString("fileDialogFileErrorMessage", resourceCulture);
            }
        }
        
        internal static string FileDialogFileErrorTitle {
            get {
                return ResourceManager.GetString("FileDialogFileErrorTitle", resourceCulture);
            }
        }
        
        internal static string fileDialogFilterDPC {
            get {
                return ResourceManager.GetString("fileDialogFilterDPC", resourceCulture);
            }
        }
        
        internal static string fileDialogFilterDPS {
            get {
                return ResourceManager.GetString("fileDialogFilterDPS", resourceCulture);
            }
        }
        
        internal static string fileDialogFilterSingleHTML {
            get {
                return ResourceManager.GetString("fileDialogFilterSingleHTML", resourceCulture);
            }
        }
        
        internal static string fixerDialogTitle {
            get {
                return ResourceManager.GetString("fixerDialogTitle", resourceCulture);
            }
        }
        
        internal static string fixerEndExplanation {
            get {
                return ResourceManager.GetString("fixerEndExplanation", resourceCulture);
            }
        }
        
        internal static string fixerFoundError {
            get {
                return ResourceManager.GetString("fixerFoundError", resourceCulture);
            }
        }
        
        internal static string Items {
            get {
                return ResourceManager.GetString("Items", resourceCulture);
            }
        }
        
        internal static string mathparserBadChars {
            get {
                return ResourceManager.GetString("mathparserBadChars", resourceCulture);
            }
        }
        
        internal static string mathparserBadPlaceablesUse {
            get {
                return ResourceManager.GetString("mathparserBadPlaceablesUse", resourceCulture);
            }
        }
        
        internal static string mathparserBadVarOrDice {
            get {
                return ResourceManager.GetString("mathparserBadVarOrDice", resourceCulture);
            }
        }
        
        internal static string mathparserInvalidNumberSize {
            get {
                return ResourceManager.GetString("mathparserInvalidNumberSize", resourceCulture);
            }
        }
        
        internal static string mathparserNoExpression {
            get {
                return ResourceManager.GetString("mathparserNoExpression", resourceCulture);
            }
        }
        
        internal static string mathparserPlaceableAdjacentToBadParentheses {
            get {
                return ResourceManager.GetString("mathparserPlaceableAdjacentToBadParentheses", resourceCulture);
            }
        }
        
        internal static string Off {
            get {
                return ResourceManager.GetString("Off", resourceCulture);
            }
        }
        
        internal static string On {
            get {
                return ResourceManager.GetString("On", resourceCulture);
            }
        }
        
        internal static string Paths {
            get {
                return ResourceManager.GetString("Paths", resourceCulture);
            }
        }
        
        internal static string phraseExplanationAddItemAction {
            get {
                return ResourceManager.GetString("phraseExplanationAddItemAction", resourceCulture);
            }
        }
        
        internal static string phraseExplanationChangeVar {
            get {
                return ResourceManager.GetString("phraseExplanationChangeVar", resourceCulture);
            }
        }
        
        internal static string phraseExplanationConditionBoolVarIsOff {
            get {
                return ResourceManager.GetString("phraseExplanationConditionBoolVarIsOff", resourceCulture);
            }
        }
        
        internal static string phraseExplanationConditionBoolVarIsOn {
            get {
                return ResourceManager.GetString("phraseExplanationConditionBoolVarIsOn", resourceCulture);
            }
        }
        
        internal static string phraseExplanationConditionItemInPossession {
            get {
                return ResourceManager.GetString("phraseExplanationConditionItemInPossession", resourceCulture);
            }
        }
        
        internal static string phraseExplanationConditionItemNotInPossession {
            get {
                return ResourceManager.GetString("phraseExplanationConditionItemNotInPossession", resourceCulture);
            }
        }
        
        internal static string phraseExplanationConditionNumVarDifferent {
            get {
                return ResourceManager.GetString("phraseExplanationConditionNumVarDifferent", resourceCulture);
            }
        }
        
        internal static string phraseExplanationConditionNumVarEqual {
            get {
                return ResourceManager.GetString("phraseExplanationConditionNumVarEqual", resourceCulture);
            }
        }
        
        internal static string phraseExplanationConditionNumVarEqualOrGreater {
            get {
                return ResourceManager.GetString("phraseExplanationConditionNumVarEqualOrGreater", resourceCulture);
            }
        }
        
        internal static string phraseExplanationConditionNumVarEqualOrLower {
            get {
                return ResourceManager.GetString("phraseExplanationConditionNumVarEqualOrLower", resourceCulture);
            }
        }
        
        internal static string phraseExplanationConditionNumVarGreater {
            get {
                return ResourceManager.GetString("phraseExplanationConditionNumVarGreater", resourceCulture);
            }
        }
        
        internal static string phraseExplanationConditionNumVarLower {
            get {
                return ResourceManager.GetString("phraseExplanationConditionNumVarLower", resourceCulture);
            }
        }
        
        internal static string phraseExplanationCubeMark {
            get {
                return ResourceManager.GetString("phraseExplanationCubeMark", resourceCulture);
            }
        }
        
        internal static string phraseExplanationDynamicTextAction {
            get {
                return ResourceManager.GetString("phraseExplanationDynamicTextAction", resourceCulture);
            }
        }
        
        internal static string phraseExplanationItemUsage {
            get {
                return ResourceManager.GetString("phraseExplanationItemUsage", resourceCulture);
            }
        }
        
        internal static string phraseExplanationOpenPath {
            get {
                return ResourceManager.GetString("phraseExplanationOpenPath", resourceCulture);
            }
        }
        
        internal static string phraseExplanationPreviousPage {
            get {
                return ResourceManager.GetString("phraseExplanationPreviousPage", resourceCulture);
            }
        }
        
        internal static string phraseExplanationRegularPath {
            get {
                return ResourceManager.GetString("phraseExplanationRegularPath", resourceCulture);
            }
        }
        
        internal static string phraseExplanationRemoveItemAction {
            get {
                return ResourceManager.GetString("phraseExplanationRemoveItemAction", resourceCulture);
            }
        }
        
        internal static string phraseExplanationRulePathWithHiding {
            get {
                return ResourceManager.GetString("phraseExplanationRulePathWithHiding", resourceCulture);
            }
        }
        
        internal static string phraseExplanationRulePathWithoutHiding {
            get {
                return ResourceManager.GetString("phraseExplanationRulePathWithoutHiding", resourceCulture);
            }
        }
        
        internal static string phraseExplanationSavingOptions {
            get {
                return ResourceManager.GetString("phraseExplanationSavingOptions", resourceCulture);
            }
        }
        
        internal static string relationItemActions {
            get {
                return ResourceManager.GetString("relationItemActions", resourceCulture);
            }
        }
        
        internal static string relationItemRulePaths {
            get {
                return ResourceManager.GetString("relationItemRulePaths", resourceCulture);
            }
        }
        
        internal static string relationVarActions {
            get {
                return ResourceManager.GetString("relationVarActions", resourceCulture);
            }
        }
        
        internal static string relationVarRulePaths {
            get {
                return ResourceManager.GetString("relationVarRulePaths", resourceCulture);
            }
        }
        
        internal static string uniuqeDestinationPathPresentationPrevious {
            get {
                return ResourceManager.GetString("uniuqeDestinationPathPresentationPrevious", resourceCulture);
            }
        }
        
        internal static string uniuqePagesPreviousPage {
            get {
                return ResourceManager.GetString("uniuqePagesPreviousPage", resourceCulture);
            }
        }
        
        internal static string validationVariableNotExist {
            get {
                return ResourceManager.GetString("validationVariableNotExist", resourceCulture);
            }
        }
        
        internal static string Variables {
            get {
                return ResourceManager.GetString("Variables", resourceCulture);
            }
        }
    }
}
