// Stand-in for the steel-modelling host's table databases (materials, bolt sets, nuts and washers,
// coatings, screw types, weld types) and the repository that selects rows from them. The tables start empty;
// the host program or a caller adds rows.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ASRepository
{
  public enum eDatabase { eAny, kAstor, eProject }

  public interface ICriteria<T>
  {
    bool Matches(T row);
  }

  public interface IRepository<T> : IDisposable
  {
    T Select(ICriteria<T> criteria);
  }

  public static class RepositoryFactory
  {
    private static readonly Dictionary<(eDatabase, Type), List<object>> _tables = new Dictionary<(eDatabase, Type), List<object>>();

    /// <summary>Adds a row to a table of one database (eAny stands for the main table database).</summary>
    public static void AddRow<T>(T row, eDatabase db = eDatabase.kAstor)
    {
      if (db == eDatabase.eAny) db = eDatabase.kAstor;
      if (!_tables.TryGetValue((db, typeof(T)), out var rows)) _tables[(db, typeof(T))] = rows = new List<object>();
      rows.Add(row);
    }

    public static IRepository<T> GetRepository<T>(eDatabase db = eDatabase.eAny) => new Repository<T>(db);

    private sealed class Repository<T> : IRepository<T>
    {
      private readonly eDatabase _db;
      public Repository(eDatabase db) { _db = db; }
      public T Select(ICriteria<T> criteria)
        => _tables.Where(t => t.Key.Item2 == typeof(T) && (_db == eDatabase.eAny || t.Key.Item1 == _db))
                  .SelectMany(t => t.Value).Cast<T>().FirstOrDefault(criteria.Matches);
      public void Dispose() { }
    }
  }
}

namespace ASRepository.Criteria
{
  internal static class PropCompare
  {
    /// <summary>Compares a row's property with a value; numbers compare by value whatever their type.</summary>
    public static bool Equal(object row, string prop, object value)
    {
      var pi = row.GetType().GetProperty(prop) ?? throw new ArgumentException("No column " + prop);
      object actual = pi.GetValue(row);
      if (actual == null || value == null) return actual == null && value == null;
      if (actual is IConvertible && value is IConvertible && !(actual is string) && !(value is string))
        return Convert.ToDouble(actual) == Convert.ToDouble(value);
      return actual.Equals(value);
    }
  }

  public class SingleSelByPropValue<T, V> : ICriteria<T>
  {
    private readonly string _prop; private readonly V _value;
    public SingleSelByPropValue(string propName, V value) { _prop = propName; _value = value; }
    public bool Matches(T row) => PropCompare.Equal(row, _prop, _value);
  }

  public class SingleSelByMultipleProps<T> : ICriteria<T>
  {
    private readonly string[] _props; private readonly object[] _values;
    public SingleSelByMultipleProps(string[] propNames, object[] values) { _props = propNames; _values = values; }
    public bool Matches(T row) => _props.Select((p, i) => PropCompare.Equal(row, p, _values[i])).All(b => b);
  }
}

namespace ASDataObjects.AstorBase
{
  public class Material
  {
    public string Key { get; set; }
    public string RunName { get; set; }
    public int? Group { get; set; }
  }

  /// <summary>A bolt set: the bolt and up to three further components (nuts, washers) by standard.</summary>
  public class SetOfBolt
  {
    public string Standard { get; set; }
    public string Set { get; set; }
    public string Material { get; set; }
    public double Diameter { get; set; }
    public string Source { get; set; }
    /// <summary>Number of slots plus one (the components are 1 .. Length-1).</summary>
    public int Length { get; set; } = 1;
    public string DIN1 { get; set; }
    public string DIN2 { get; set; }
    public string DIN3 { get; set; }
    public double? Diameter1 { get; set; }
    public double? Diameter2 { get; set; }
    public double? Diameter3 { get; set; }
    public string Material1 { get; set; }
    public string Material2 { get; set; }
    public string Material3 { get; set; }
    public int? Position1 { get; set; }
    public int? Position2 { get; set; }
    public int? Position3 { get; set; }
  }

  public class SetNutsBolt
  {
    public string Standard { get; set; }
    public string Material { get; set; }
    public double Diameter { get; set; }
    public int? Type { get; set; }
    public double? Height { get; set; }
  }

  /// <summary>A coating: its key and the surface-treatment text shown for it.</summary>
  public class Coating
  {
    public string Key { get; set; }
    public string Description { get; set; }
  }

  public class ScrewType
  {
    public int Key { get; set; }
    public string RunName { get; set; }
  }

  public class WeldType
  {
    public int Key { get; set; }
    public string RunName { get; set; }
  }

  public class CombiWelding
  {
    public long Key { get; set; }
    public string RunName { get; set; }
  }
}
