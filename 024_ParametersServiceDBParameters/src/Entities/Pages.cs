namespace ParametersServiceDB.Parameters.Entities;

// The pages IParametersClient returns. Nothing reads them yet, so they hold no members.

/// <summary>A page of parameters of a collection.</summary>
public class ParametersPage
{
}

/// <summary>A page of parameter groups of a collection.</summary>
public class GroupsPage
{
}

/// <summary>A page of parameter categories.</summary>
public class CategoriesPage
{
}
