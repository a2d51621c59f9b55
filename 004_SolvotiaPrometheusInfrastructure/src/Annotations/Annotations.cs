// ReSharper disable UnusedMember.Global
// ReSharper disable MemberCanBePrivate.Global
// ReSharper disable UnusedAutoPropertyAccessor.Global
// ReSharper disable IntroduceOptionalParameters.Global
// ReSharper disable MemberCanBeProtected.Global
// ReSharper disable InconsistentNaming

using System;

namespace Solvotia.Prometheus.Infrastructure.Interface.Annotations
{

  /// <summary>
  /// Plain sequential values, not flags; each member names exactly one condition, so values are
  /// never combined.
  /// </summary>
  public enum AssertionConditionType
  {
    /// <summary>
    /// Indicates that marked element should be <c>true</c>
    /// </summary>
    IS_TRUE = 0,

    /// <summary>
    /// Indicates that marked element should be <c>false</c>
    /// </summary>
    IS_FALSE = 1,

    /// <summary>
    /// Indicates that marked element should be <c>null</c>
    /// </summary>
    IS_NULL = 2,

    /// <summary>
    /// Indicates that marked element should be not <c>null</c>
    /// </summary>
    IS_NOT_NULL = 3
  }
  /// <summary>
  /// Types of objects
  /// </summary>
  [Flags]
  public enum ImplicitUseKindFlags
  {
    /// <summary>
    /// All implicit types
    /// </summary>
    Default = Access | Assign | InstantiatedWithFixedConstructorSignature,

    /// <summary>
    /// Indicates implicit access
    /// </summary>
    Access = 1,

    /// <summary>
    /// Indicates implicity assignment or call
    /// </summary>
    Assign = 2,

    /// <summary>
    /// Indicates implicit instantiation with fixed constructor signature:
    /// new Foo(42)
    /// </summary>
    InstantiatedWithFixedConstructorSignature = 4,

    /// <summary>
    /// Indicates implicit instantiation without fixed constructor signature:
    /// new Foo(), new Foo{X = 42}
    /// </summary>
    InstantiatedNoFixedConstructorSignature = 8
  }
  /// <summary>
  /// Described cases where symbol should be marked as implicitly used
  /// </summary>
  [Flags]
  public enum ImplicitUseTargetFlags
  {
    /// <summary>
    /// Default equals Itself (1), so members are covered only when WithMembers (1 | 2 = 3) is
    /// chosen.
    /// </summary>
    Default = Itself,

    /// <summary>
    /// Apply to symbol itself
    /// </summary>
    Itself = 1,

    /// <summary>
    /// Members of entity will be marked implicitly as used
    /// </summary>
    Members = 2,

    /// <summary>
    /// Itself and all its members will be marked implicitly as used
    /// </summary>
    WithMembers = Itself | Members
  }


  /// <summary>
  /// Collection access type
  /// </summary>
  [Flags]
  public enum CollectionAccessType
  {
    /// <summary>Method does not use or modify content of the collection.</summary>
    None = 0,

    /// <summary>Method only reads content of the collection but does not modify it.</summary>
    Read = 1,

    /// <summary>Method can change content of the collection but does not add new elements.</summary>
    ModifyExistingContent = 2,

    /// <summary>Method can add new elements to the collection.</summary>
    UpdatedContent = ModifyExistingContent | 4
  }

}
