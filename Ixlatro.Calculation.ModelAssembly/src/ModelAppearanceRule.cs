/*
 * Defines an application-model node that stores one conditional appearance rule: which UI elements
 * it targets, when it applies (criteria, method, context) and what it changes (font, colors,
 * visibility, enabled state, priority). Every property reads and writes through the base node's
 * GetValue and SetValue under a string key equal to the property name. Every property except
 * Attribute has a paired calculator method that derives a value, either from the Attribute object
 * or from ModelAppearanceRuleLogic. A static wrapper for each calculator accepts a bare ModelNode,
 * casts it to this class and calls the instance calculator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using System.Drawing;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Base;
/// <summary>
/// This model node represents a Conditional Appearance rule.
/// </summary>
public class ModelAppearanceRule : ModelNode, IModelAppearanceRule {
	/// <summary>
	/// Source object for most calculators below; when it is null, those calculators return null (or
	/// 0 for Priority) instead of reading from it.
	/// </summary>
	public IAppearanceRuleProperties Attribute {
		get { return GetValue<IAppearanceRuleProperties>("Attribute"); }
		set { SetValue("Attribute", value); }
	}
	/// <summary>
	/// Has no setter, unlike most properties here; GetMethodNamesCalculator derives a value for it
	/// through ModelAppearanceRuleLogic.
	/// </summary>
	public IEnumerable<string> MethodNames {
		get { return GetValue<IEnumerable<string>>("MethodNames"); }
	}
	[Category("Данные")]
	[Description("Specifies the identifiers of UI elements affected by the conditional appearance rule.")]
	public string TargetItems {
		get { return GetValue<String>("TargetItems"); }
		set { SetValue("TargetItems", value); }
	}
	/// <summary>
	/// The converter is named by an assembly-qualified string rather than a type reference, so it
	/// is looked up by name only when a designer asks for it, and that name must stay resolvable
	/// for the lookup to succeed.
	/// </summary>
	[TypeConverter("DevExpress.ExpressApp.ConditionalAppearance.AppearanceItemTypeConverter, DevExpress.Persistent.Base.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
	[Category("Поведение")]
	[Description("Specifies the type of UI elements affected by the conditional appearance rule.")]
	public string AppearanceItemType {
		get { return GetValue<String>("AppearanceItemType"); }
		set { SetValue("AppearanceItemType", value); }
	}
	/// <summary>
	/// The editor is given as two assembly-qualified names, the editor type and the UITypeEditor
	/// base type, matching the EditorAttribute(string, string) form, so neither assembly is
	/// referenced at compile time.
	/// </summary>
	[Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	[Category("Поведение")]
	[Description("Specifies the criteria string used when determining whether IAppearanceRuleProperties.TargetItems should be affected by the conditional appearance rule.")]
	public string Criteria {
		get { return GetValue<String>("Criteria"); }
		set { SetValue("Criteria", value); }
	}
	[Category("Поведение")]
	[Description("Specifies the name of the business class method used to determine whether the Conditional Appearance rule is currently active.")]
	public string Method {
		get { return GetValue<String>("Method"); }
		set { SetValue("Method", value); }
	}
	[TypeConverter("DevExpress.ExpressApp.ConditionalAppearance.AppearanceContextTypeConverter, DevExpress.Persistent.Base.v20.1, Version=20.1.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
	[Category("Поведение")]
	[Description("Specifies the Views in which the conditional appearance rule is in effect.")]
	public string Context {
		get { return GetValue<String>("Context"); }
		set { SetValue("Context", value); }
	}
	/// <summary>
	/// Also read-only; GetDeclaringTypeCalculator supplies a value for it through
	/// ModelAppearanceRuleLogic.
	/// </summary>
	public Type DeclaringType {
		get { return GetValue<Type>("DeclaringType"); }
	}
	/// <summary>
	/// Unlike the appearance properties below, this is a plain int, so its calculator yields 0
	/// rather than null when Attribute is missing.
	/// </summary>
	[Category("Поведение")]
	[Description("Specifies the volume of the conditional appearance rule. Used when several rules affect the same UI element.")]
	public int Priority {
		get { return GetValue<int>("Priority"); }
		set { SetValue("Priority", value); }
	}
	/// <summary>
	/// These appearance properties are nullable, so each can hold no value at all; their
	/// calculators pass Attribute's value through and give null when Attribute itself is null.
	/// </summary>
	[Category("Внешний вид")]
	[Description("Specifies the font style of UI elements affected by the conditional appearance rule.")]
	public FontStyle? FontStyle {
		get { return GetValue<FontStyle?>("FontStyle"); }
		set { SetValue("FontStyle", value); }
	}
	[Category("Внешний вид")]
	[Description("Specifies the font color of UI elements affected by the conditional appearance rule.")]
	public Color? FontColor {
		get { return GetValue<Color?>("FontColor"); }
		set { SetValue("FontColor", value); }
	}
	[Category("Внешний вид")]
	[Description("Specifies the background color of UI elements affected by the conditional appearance rule.")]
	public Color? BackColor {
		get { return GetValue<Color?>("BackColor"); }
		set { SetValue("BackColor", value); }
	}
	[Category("Внешний вид")]
	[Description("Specifies the visibility of UI elements affected by a conditional appearance rule.")]
	public ViewItemVisibility? Visibility {
		get { return GetValue<ViewItemVisibility?>("Visibility"); }
		set { SetValue("Visibility", value); }
	}
	[Category("Внешний вид")]
	[Description("Specifies whether UI elements affected by the conditional appearance rule must be enabled.")]
	public bool? Enabled {
		get { return GetValue<bool?>("Enabled"); }
		set { SetValue("Enabled", value); }
	}
	/// <summary>
	/// Passes the node info and identifier straight to ModelNode; the class declares no fields, so
	/// all of its state lives in the base node's value store.
	/// </summary>
	public ModelAppearanceRule(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
	/// <summary>
	/// Static factory that only wraps the constructor, so node creation can be referenced as a
	/// method rather than as a constructor.
	/// </summary>
	public static ModelNode ModelAppearanceRule_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
		return new ModelAppearanceRule(nodeInfo, nodeId);
	}
	public IEnumerable<string> GetMethodNamesCalculator() {
		return ModelAppearanceRuleLogic.Get_MethodNames(this);
	}
	/// <summary>
	/// Casts without a type check, so a node of another class throws InvalidCastException, and a
	/// null node gives NullReferenceException when the instance method is called.
	/// </summary>
	public static object GetStaticMethodNamesCalculator(ModelNode node) {
		return ((ModelAppearanceRule)node).GetMethodNamesCalculator();
	}
	public string GetTargetItemsCalculator() {
		if(Attribute == null)
			return null;
		return Attribute.TargetItems;
	}
	public static object GetStaticTargetItemsCalculator(ModelNode node) {
		return ((ModelAppearanceRule)node).GetTargetItemsCalculator();
	}
	/// <summary>
	/// Unlike TargetItems, this calculator, like those for Context and DeclaringType, delegates to
	/// ModelAppearanceRuleLogic and passes the node itself instead of checking Attribute here.
	/// </summary>
	public String GetAppearanceItemTypeCalculator() {
		return ModelAppearanceRuleLogic.Get_AppearanceItemType(this);
	}
	public static object GetStaticAppearanceItemTypeCalculator(ModelNode node) {
		return ((ModelAppearanceRule)node).GetAppearanceItemTypeCalculator();
	}
	public String GetCriteriaCalculator() {
		if(Attribute == null)
			return null;
		return Attribute.Criteria;
	}
	public static object GetStaticCriteriaCalculator(ModelNode node) {
		return ((ModelAppearanceRule)node).GetCriteriaCalculator();
	}
	public string GetMethodCalculator() {
		if(Attribute == null)
			return null;
		return Attribute.Method;
	}
	public static object GetStaticMethodCalculator(ModelNode node) {
		return ((ModelAppearanceRule)node).GetMethodCalculator();
	}
	public string GetContextCalculator() {
		return ModelAppearanceRuleLogic.Get_Context(this);
	}
	public static object GetStaticContextCalculator(ModelNode node) {
		return ((ModelAppearanceRule)node).GetContextCalculator();
	}
	public Type GetDeclaringTypeCalculator() {
		return ModelAppearanceRuleLogic.Get_DeclaringType(this);
	}
	public static object GetStaticDeclaringTypeCalculator(ModelNode node) {
		return ((ModelAppearanceRule)node).GetDeclaringTypeCalculator();
	}
	/// <summary>
	/// Example: a rule node with no Attribute yields 0, while one whose Attribute has Priority 5
	/// yields 5.
	/// </summary>
	public int GetPriorityCalculator() {
		if(Attribute == null)
			return 0;
		return Attribute.Priority;
	}
	public static object GetStaticPriorityCalculator(ModelNode node) {
		return ((ModelAppearanceRule)node).GetPriorityCalculator();
	}
	/// <summary>
	/// The static wrapper below boxes this result, so a null Nullable&lt;FontStyle&gt; reaches
	/// callers as a null object reference rather than a boxed empty value.
	/// </summary>
	public Nullable<FontStyle> GetFontStyleCalculator() {
		if(Attribute == null)
			return null;
		return Attribute.FontStyle;
	}
	public static object GetStaticFontStyleCalculator(ModelNode node) {
		return ((ModelAppearanceRule)node).GetFontStyleCalculator();
	}
	public Nullable<Color> GetFontColorCalculator() {
		if(Attribute == null)
			return null;
		return Attribute.FontColor;
	}
	public static object GetStaticFontColorCalculator(ModelNode node) {
		return ((ModelAppearanceRule)node).GetFontColorCalculator();
	}
	public Nullable<Color> GetBackColorCalculator() {
		if(Attribute == null)
			return null;
		return Attribute.BackColor;
	}
	public static object GetStaticBackColorCalculator(ModelNode node) {
		return ((ModelAppearanceRule)node).GetBackColorCalculator();
	}
	public Nullable<ViewItemVisibility> GetVisibilityCalculator() {
		if(Attribute == null)
			return null;
		return Attribute.Visibility;
	}
	public static object GetStaticVisibilityCalculator(ModelNode node) {
		return ((ModelAppearanceRule)node).GetVisibilityCalculator();
	}
	public Nullable<bool> GetEnabledCalculator() {
		if(Attribute == null)
			return null;
		return Attribute.Enabled;
	}
	public static object GetStaticEnabledCalculator(ModelNode node) {
		return ((ModelAppearanceRule)node).GetEnabledCalculator();
	}
}
