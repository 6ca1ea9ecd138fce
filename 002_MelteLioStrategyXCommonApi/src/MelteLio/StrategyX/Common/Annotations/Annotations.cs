using System;

namespace MelteLio.StrategyX.Common.Annotations
{
    /// <summary>
    /// ASP.NET MVC attribute. If applied to a parameter, indicates that the parameter is an MVC template.
    /// Use this attribute for custom wrappers similar to
    /// <c>System.ComponentModel.DataAnnotations.UIHintAttribute(System.String)</c>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcEditorTemplateAttribute : Attribute
    {
    }
    
    /// <summary>
    /// ASP.NET MVC attribute. If applied to a parameter, indicates that the parameter is an MVC template.
    /// Use this attribute for custom wrappers similar to
    /// <c>System.ComponentModel.DataAnnotations.UIHintAttribute(System.String)</c>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcTemplateAttribute : Attribute
    {
    }
    
    /// <summary>
    /// ASP.NET MVC attribute. If applied to a parameter, indicates that the parameter is an MVC view.
    /// Use this attribute for custom wrappers similar to
    /// <c>System.Web.Mvc.Controller.View(String, Object)</c>.
    /// When applied to a method it indicates that the method returns an MVC view.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
    public sealed class AspMvcViewAttribute : Attribute
    {
    }

    /// <summary>
    /// Parameter-only marker for an MVC view component. It holds no data; what it conveys comes
    /// only from where it is applied.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcViewComponentAttribute : Attribute
    {
    }
    
    /// <summary>
    /// ASP.NET MVC attribute. If applied to a parameter, indicates that the parameter is an MVC view component view.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
    public sealed class AspMvcViewComponentViewAttribute : Attribute
    {
    }
    
#pragma warning disable 1591
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
    public sealed class AspMvcActionSelectorAttribute : Attribute
    {
    }
    /// <summary>
    /// Can be applied with or without a name; which constructor ran decides whether Name is set.
    /// </summary>
    [AttributeUsage(
        AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter)]
    public sealed class HtmlElementAttributesAttribute : Attribute
    {
        /// <summary>
        /// Leaves Name null, so readers of this attribute must allow for a missing name.
        /// </summary>
        public HtmlElementAttributesAttribute()
        {
        }

        public HtmlElementAttributesAttribute(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Private setter: only the constructors assign Name, so the value is fixed where the
        /// attribute is applied.
        /// </summary>
        public string Name { get; private set; }
    }
    [AttributeUsage(
        AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter)]
    public sealed class HtmlAttributeValueAttribute : Attribute
    {
        /// <summary>
        /// NotNull here is an annotation only; the constructor stores whatever it is given without
        /// checking.
        /// </summary>
        public HtmlAttributeValueAttribute([NotNull] string name)
        {
            Name = name;
        }

        /// <summary>
        /// Marked NotNull, yet it holds exactly what the constructor received.
        /// </summary>
        [NotNull] public string Name { get; private set; }
    }
    
#pragma warning restore 1591

    /// <summary>
    /// Razor attribute. Indicates that a parameter or a method is a Razor section.
    /// Use this attribute for custom wrappers similar to
    /// <c>System.Web.WebPages.WebPageBase.RenderSection(String)</c>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
    public sealed class RazorSectionAttribute : Attribute
    {
    }

    /// <summary>
    /// Indicates how a method, constructor or property affects the content of a collection.
    /// </summary>
    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property)]
    public sealed class CollectionAccessAttribute : Attribute
    {
        /// <summary>
        /// The argument may combine CollectionAccessType flags, e.g. Read | ModifyExistingContent
        /// gives 3.
        /// </summary>
        public CollectionAccessAttribute(CollectionAccessType collectionAccessType)
        {
            CollectionAccessType = collectionAccessType;
        }

        /// <summary>
        /// Read-only from outside; set once by the constructor.
        /// </summary>
        public CollectionAccessType CollectionAccessType { get; private set; }
    }

    /// <summary>
    /// Indicates that a method is a contract method, which actively verifies incoming arguments.
    /// In the contract block, code can't use other arguments if this argument wasn't checked.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class AssertionMethodAttribute : Attribute {}

    /// <summary>
    /// Indicates the condition parameter of the assertion method.
    /// The method itself should be marked by [<see cref="AssertionMethodAttribute"/>] attribute.
    /// The mandatory argument of the attribute is the assertion type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AssertionConditionAttribute : Attribute
    {
        /// <summary>
        /// Exactly one AssertionConditionType is required; there is no parameterless constructor.
        /// </summary>
        public AssertionConditionAttribute(AssertionConditionType conditionType)
        {
            ConditionType = conditionType;
        }

        public AssertionConditionType ConditionType { get; private set; }
    }
    
    /// <summary>
    /// Indicates that the marked method assures that the argument
    /// is not null, or will terminate the program (exception, exit, etc) otherwise.
    /// </summary>
    [Obsolete("Use [ContractAnnotation('=> halt')] instead")]
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class TerminatesProgramAttribute : Attribute
    {
    }

    /// <summary>
    /// Xaml attribute. Marks a type that should be treated as an items control.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class XamlItemsControlAttribute : Attribute
    {
    }

    /// <summary>
    /// Xaml attribute. Could be used to mark <code>ItemsSource</code> properties
    /// of controls with their <code>ItemType</code> properties.
    /// XAML item container templates and code behind could be checked for
    /// various issues (binding, names, unused etc).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class XamlItemBindingOfItemsControlAttribute : Attribute
    {
    }

    /// <summary>
    /// ASP.NET attribute. Indicates that a method or property is a <code>GridView</code> data field.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
    public sealed class AspDataFieldAttribute : Attribute
    {

    }

    /// <summary>
    /// ASP.NET attribute. Indicates that result from a method or read
    /// of a property is <code>GridView</code> field containers.
    /// Result should be collection of <code>IField</code> interface.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
    public sealed class AspDataFieldsAttribute : Attribute
    {
    }

    /// <summary>
    /// ASP.NET attribute. Indicates that property could be used to set attributes
    /// value for HtmlControl.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class AspMethodPropertyAttribute : Attribute
    {
    }

    /// <summary>
    /// ASP.NET attribute. Indicates required attribute for given control file.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class AspRequiredAttributeAttribute : Attribute
    {
        /// <summary>
        /// AllowMultiple lets one class carry several of these, one per required attribute. The
        /// NotNull argument is stored unchecked.
        /// </summary>
        public AspRequiredAttributeAttribute([NotNull] string attribute)
        {
            Attribute = attribute;
        }

        public string Attribute { get; private set; }
    }

    /// <summary>
    /// ASP.NET attribute. Indicates child control type for given tag depending of given attribute value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class AspChildControlTypeAttribute : Attribute
    {
        /// <summary>
        /// Neither argument is checked; a null tag name or type is kept as given.
        /// </summary>
        public AspChildControlTypeAttribute(string tagName, Type controlType)
        {
            TagName = tagName;
            ControlType = controlType;
        }

        public string TagName { get; private set; }
        public Type ControlType { get; private set; }
    }

    /// <summary>
    /// ASP.NET attribute. Indicates that property is a data object type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class AspTypePropertyAttribute : Attribute
    {
        public bool CreateConstructorReferences { get; private set; }

        /// <summary>
        /// The flag is required and has no default, so each use states it explicitly.
        /// </summary>
        public AspTypePropertyAttribute(bool createConstructorReferences)
        {
            CreateConstructorReferences = createConstructorReferences;
        }
    }

    /// <summary>
    /// ASP.NET and Razor attribute. Names a namespace imported by the assembly's views.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class RazorImportNamespaceAttribute : Attribute
    {
        /// <summary>
        /// Applied at assembly level, once per namespace, since AllowMultiple is true.
        /// </summary>
        public RazorImportNamespaceAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>
    /// Multiple applicable. Stores injections required for correct highlighting of razor and asp elements.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class RazorInjectionAttribute : Attribute
    {
        /// <summary>
        /// Both values are plain strings; Type names a type by text rather than by System.Type.
        /// </summary>
        public RazorInjectionAttribute(string type, string fieldName)
        {
            Type = type;
            FieldName = fieldName;
        }

        public string Type { get; private set; }
        public string FieldName { get; private set; }
    }

    /// <summary>
    /// Razor attribute. Indicates that method is a helper method.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class RazorHelperCommonAttribute : Attribute
    {
        /// <summary>
        /// Explicit but empty; behaves the same as the implicit default constructor.
        /// </summary>
        public RazorHelperCommonAttribute()
        {
        }
    }

    /// <summary>
    /// Razor attribute. Indicates that property is pointing to layout page.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class RazorLayoutAttribute : Attribute
    {
        public RazorLayoutAttribute()
        {
        }
    }

    /// <summary>
    /// Razor attribute. Indicates that method represents write literal method.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class RazorWriteLiteralMethodAttribute : Attribute
    {
    }

    /// <summary>
    /// Razor attribute. Indicates that method represents method that will render razor content.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class RazorWriteMethodAttribute : Attribute
    {
    }

    /// <summary>
    /// Razor attribute. Indicates method parameter which should be treated as dynamic content and will be written.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class RazorWriteMethodParameterAttribute : Attribute
    {
    }

    /// <summary>
    /// Indicates that the marked method is pure LINQ expression wrapper, which usually just contains one call
    /// of a [NoEnumeration] method.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class LinqTunnelAttribute : Attribute
    {
    }

    /// <summary>
    /// Indicates that a parameter is a regular expression pattern.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class RegexPatternAttribute : Attribute
    {
    }

    /// <summary>
    /// Indicates that a collection passed as the parameter is not enumerated.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class NoEnumerationAttribute : Attribute
    {
    }

    /// <summary>
    /// Intended for disabling "NoReorder" settings
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed  class NoReorder : Attribute
    {
    }

    /// <summary>
    /// Kind of condition checked by an assertion method parameter.
    /// </summary>
    public enum AssertionConditionType
    {
        /// <summary>
        /// Numbers are explicit, so reordering the members does not change what each name means.
        /// </summary>
        IS_TRUE = 0,
        IS_FALSE = 1,
        IS_NULL = 2,
        IS_NOT_NULL = 3,
    }

    /// <summary>
    /// How a member affects the content of a collection.
    /// </summary>
    [Flags]
    public enum CollectionAccessType
    {
        /// <summary>
        /// None is 0, the absence of all bits, so HasFlag(None) is true for every value.
        /// </summary>
        None = 0,
        Read = 1,
        ModifyExistingContent = 2,
        /// <summary>
        /// 6 is 2 | 4: UpdatedContent includes ModifyExistingContent plus bit 4, which has no name
        /// of its own, so UpdatedContent.HasFlag(ModifyExistingContent) is true.
        /// </summary>
        UpdatedContent = 6,
    }

    /// <summary>
    /// Ways in which a symbol is considered to be used implicitly.
    /// </summary>
    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// 7 is Access | Assign | InstantiatedWithFixedConstructorSignature (1 | 2 | 4); it
        /// excludes InstantiatedNoFixedConstructorSignature (8).
        /// </summary>
        Default = 7,
        Access = 1,
        Assign = 2,
        InstantiatedWithFixedConstructorSignature = 4,
        InstantiatedNoFixedConstructorSignature = 8,
    }

    /// <summary>
    /// Elements that are considered used together with the marked symbol.
    /// </summary>
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        /// <summary>
        /// Default and Itself share value 1, so they compare equal and formatting 1 may print
        /// either name.
        /// </summary>
        Default = 1,
        Itself = 1,
        Members = 2,
        /// <summary>
        /// 3 is Itself | Members (1 | 2).
        /// </summary>
        WithMembers = 3,
    }
}
