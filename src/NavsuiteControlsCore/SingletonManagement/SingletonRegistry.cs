/*
 * Records the latest InstantiationState per type in one static dictionary, locking it on every
 * read and write; each set overwrites that type's previous state.
 */
using System;
using System.Collections.Generic;

namespace Torrimex.Navsuite.SingletonManagement
{
  public enum InstantiationState
  {
    STARTED_INSTANTIATION,
    FINISHED_INSTANTIATION,
    DISPOSED,
  }

  /// <summary>
  /// Keeps the latest instantiation state of each singleton class
  /// </summary>
  public static class SingletonRegistry
  {
    private static readonly Dictionary<Type, InstantiationState> _States = new Dictionary<Type, InstantiationState>();

    public static void SetInstantiationState(Type type, InstantiationState state)
    {
      lock (_States)
        _States[type] = state;
    }

    /// <summary>
    /// A type that was never set throws KeyNotFoundException rather than returning a default state.
    /// </summary>
    public static InstantiationState GetInstantiationState(Type type)
    {
      lock (_States)
        return _States[type];
    }
  }
}
