// Stand-in for the steel-modelling host's command line: add-ins are loaded (their
// IExtensionApplication started), their [CommandMethod] commands registered by name, and a typed
// command line runs one of them, the words after the name answering its prompts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Autodesk.AdvanceSteel.Runtime;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.AdvanceSteel.Application
{
  public static class CastorCommand
  {
    private static readonly Dictionary<string, MethodInfo> _commands = new Dictionary<string, MethodInfo>(StringComparer.OrdinalIgnoreCase);
    private static readonly List<IExtensionApplication> _extensions = new List<IExtensionApplication>();

    /// <summary>The host's own commands.</summary>
    private static readonly Dictionary<string, Action> _hostCommands = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase)
    {
      ["AstM5equalpartsDetect"] = Autodesk.AdvanceSteel.Modelling.Numbering.DetectEqualParts,
    };


    /// <summary>Starts every extension application of the assembly and registers its commands.
    /// Returns the number of commands registered.</summary>
    public static int LoadExtension(Assembly assembly)
    {
      int count = 0;
      // Classes that cannot load here (WPF under Mono, e.g. in an add-in of the CAD host) are passed over.
      Type[] types;
      try { types = assembly.GetTypes(); }
      catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
      foreach (var type in types)
      {
        bool isApplication;
        try { isApplication = typeof(IExtensionApplication).IsAssignableFrom(type); }
        catch (TypeLoadException) { continue; }
        if (isApplication && type.IsClass && !type.IsAbstract)
        {
          var app = (IExtensionApplication)Activator.CreateInstance(type);
          app.Initialize();
          _extensions.Add(app);
        }
        foreach (var method in type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
        {
          var attr = method.GetCustomAttribute<CommandMethodAttribute>();
          if (attr == null) continue;
          _commands[attr.GlobalName] = method;
          if (!string.IsNullOrEmpty(attr.LocalizedNameId)) _commands[attr.LocalizedNameId] = method;
          count++;
        }
      }
      return count;
    }

    /// <summary>Ends every loaded extension application (the host closes).</summary>
    public static void Terminate()
    {
      foreach (var app in _extensions) app.Terminate();
      _extensions.Clear();
    }

    /// <summary>Runs "NAME answer1 answer2 ..."; false when no command has that name. Answers the
    /// command does not ask for are dropped when it ends.</summary>
    public static bool RunCommand(string commandLine)
    {
      var words = (commandLine ?? "").Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
      if (words.Length > 0 && _hostCommands.TryGetValue(words[0], out var hostCommand))
      {
        hostCommand();
        return true;
      }
      if (words.Length == 0 || !_commands.TryGetValue(words[0], out var method))
      {
        Editor.Output.WriteLine("Unknown command: " + (words.Length > 0 ? words[0] : ""));
        return false;
      }
      Editor.Answers.Clear();
      foreach (var w in words.Skip(1)) Editor.Answers.Enqueue(w);
      try
      {
        object target = method.IsStatic ? null : Activator.CreateInstance(method.DeclaringType);
        method.Invoke(target, null);
      }
      finally
      {
        Editor.Answers.Clear();
      }
      return true;
    }
  }
}
