using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The tests share the stand-in engine's static scene, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test as a new run of the game would start: the game's and the stand-ins' static
/// state laid anew, with the Debug output captured.
/// </summary>
public abstract class SceneTest
{
    protected readonly StringWriter log = new StringWriter();

    protected SceneTest()
    {
        foreach (Type type in typeof(AdsManager).Assembly.GetTypes().Concat(typeof(GameObject).Assembly.GetTypes()))
        {
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                // A scene object or a value starts out empty, any other object new.
                Type fieldType = field.FieldType;
                if (!field.IsLiteral && !field.IsInitOnly)
                {
                    bool empty = fieldType.IsValueType || fieldType.IsSubclassOf(typeof(Component)) || fieldType.GetConstructor(Type.EmptyTypes) == null;
                    field.SetValue(null, empty ? null : Activator.CreateInstance(fieldType));
                }
            }
        }
        Console.SetOut(log);
    }

    /// <summary>How many Debug lines read exactly so.</summary>
    protected int Count(string line)
    {
        return log.ToString().Split(Environment.NewLine).Count(logged => logged == line);
    }
}
