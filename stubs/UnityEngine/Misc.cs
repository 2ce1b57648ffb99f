// Stand-in for the Unity engine's small types: GUI, GUIStyle, the attributes (SerializeField, Header, RequireComponent, DefaultExecutionOrder), enums, and the Android bridge (inert off Android).
using System;

namespace UnityEngine
{
	public static class GUI
	{
		public static Color color { get; set; } = Color.white;
		/// <summary>
		/// Draws nothing and always returns false, whereas Unity's draws a button and returns true
		/// in the frame it is clicked; DrawTexture below draws nothing either.
		/// </summary>
		public static bool Button(Rect position, string text) { return false; }
		public static void DrawTexture(Rect position, Texture image) { }
	}

	public sealed class GUIStyle { }

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public sealed class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class DefaultExecutionOrder : Attribute
	{
		public DefaultExecutionOrder(int order) { this.order = order; }
		public int order { get; }
	}

	public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }
	public enum Space { World = 0, Self = 1 }
	public enum PhysicMaterialCombine { Average = 0, Multiply = 1, Minimum = 2, Maximum = 3 }

	public class AndroidJavaObject
	{
		public void Call(string methodName, params object[] args) { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) { }
		public T CallStatic<T>(string methodName, params object[] args)
		{
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject() : default(T);
		}
	}
}
