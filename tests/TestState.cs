/*
 * Runs every GameTest one at a time and, before each, restores all writable static fields in both
 * assemblies to values snapshotted by the first test constructed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[CollectionDefinition("Game", DisableParallelization = true)]
public class GameCollection
{
}

// The game and the stand-ins keep static state: every test starts from the values the types had when first loaded.
[Collection("Game")]
public abstract class GameTest : IDisposable
{
	static List<KeyValuePair<FieldInfo, object>> _initial;

	protected GameTest()
	{
		EngineHost.Reset();
		if (_initial == null) {
			_initial = new List<KeyValuePair<FieldInfo, object>>();
			foreach (Type type in typeof(ShopLogic).Assembly.GetTypes().Concat(typeof(EngineHost).Assembly.GetTypes())) {
				if (type.ContainsGenericParameters || type.Namespace == "UnityEngine") {
					continue;
				}
				// Runs static initializers first so the snapshot holds their values.
				RuntimeHelpers.RunClassConstructor(type.TypeHandle);
				foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (!field.IsLiteral && !field.IsInitOnly) {
						_initial.Add(new KeyValuePair<FieldInfo, object>(field, Copy(field.GetValue(null))));
					}
				}
			}
		}
		foreach (var pair in _initial) {
			// A fresh copy is set each time so a test that changes an array or list leaves the
			// snapshot intact.
			pair.Key.SetValue(null, Copy(pair.Value));
		}
		// Read-only lists of the stand-ins are cleared by their own calls.
		GoogleIAB.Reset();
		NativeDialogs.Reset();
		EngineHost.Reset();
	}

	static object Copy(object value)
	{
		// Arrays and ArrayList are shallow-cloned and generic lists rebuilt from their items;
		// other values, references included, are returned as they are.
		if (value is Array || value is ArrayList) {
			return ((ICloneable)value).Clone();
		}
		if (value is IList && value.GetType().IsGenericType) {
			return Activator.CreateInstance(value.GetType(), value);
		}
		return value;
	}

	public void Dispose()
	{
		EngineHost.Reset();
	}
}
