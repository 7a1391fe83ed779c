/// <summary>
/// A generic predicate that returns true when an item of type T matches.
/// </summary>
public delegate bool FindListDelegate<T>( T info );
