// Stand-in for the SteamVR plugin's input classes, which are not served here. It holds only what
// SteamVR_Actions calls, and what is needed to see that work: paths, copies, the registered lists and
// dictionaries, and each set's actions. It keeps no action state and talks to no runtime.
using System.Collections.Generic;
using System.Linq;

namespace Valve.VR
{
	public interface ISteamVR_Action_In
	{
	}

	public interface ISteamVR_Action_Out
	{
	}

	public class SteamVR_ActionSet
	{
		private string path;
		// A reference, so that every copy of a set sees the actions it is handed when finished.
		private List<SteamVR_Action> actions = new List<SteamVR_Action>();

		public string fullPath { get { return path; } }
		public List<SteamVR_Action> allActions { get { return actions; } }

		public static T Create<T>(string path) where T : SteamVR_ActionSet, new()
		{
			T set = new T();
			set.path = path;
			return set;
		}

		/// <summary>
		/// A new object of the set's own class that shares its path and its actions.
		/// </summary>
		public T GetCopy<T>() where T : SteamVR_ActionSet
		{
			return (T)MemberwiseClone();
		}
	}

	public abstract class SteamVR_Action
	{
		private string path;

		public string fullPath { get { return path; } }

		public static T Create<T>(string path) where T : SteamVR_Action, new()
		{
			T action = new T();
			action.path = path;
			return action;
		}

		public T GetCopy<T>() where T : SteamVR_Action
		{
			return (T)MemberwiseClone();
		}
	}

	public class SteamVR_Action_Boolean : SteamVR_Action, ISteamVR_Action_In { }
	public class SteamVR_Action_Single : SteamVR_Action, ISteamVR_Action_In { }
	public class SteamVR_Action_Vector2 : SteamVR_Action, ISteamVR_Action_In { }
	public class SteamVR_Action_Vector3 : SteamVR_Action, ISteamVR_Action_In { }
	public class SteamVR_Action_Pose : SteamVR_Action, ISteamVR_Action_In { }
	public class SteamVR_Action_Skeleton : SteamVR_Action, ISteamVR_Action_In { }
	public class SteamVR_Action_Vibration : SteamVR_Action, ISteamVR_Action_Out { }

	public class SteamVR_Input
	{
		public static SteamVR_ActionSet[] actionSets;
		public static SteamVR_Action[] actions;
		public static ISteamVR_Action_In[] actionsIn;
		public static ISteamVR_Action_Out[] actionsOut;
		public static SteamVR_Action_Vibration[] actionsVibration;
		public static SteamVR_Action_Pose[] actionsPose;
		public static SteamVR_Action_Boolean[] actionsBoolean;
		public static SteamVR_Action_Single[] actionsSingle;
		public static SteamVR_Action_Vector2[] actionsVector2;
		public static SteamVR_Action_Vector3[] actionsVector3;
		public static SteamVR_Action_Skeleton[] actionsSkeleton;
		public static ISteamVR_Action_In[] actionsNonPoseNonSkeletonIn;

		public static Dictionary<string, SteamVR_ActionSet> actionSetsByPath;
		public static Dictionary<string, SteamVR_Action> actionsByPath;

		public static void PreinitializeActionSetDictionaries()
		{
			actionSetsByPath = actionSets.ToDictionary(set => set.fullPath);
		}

		public static void PreinitializeActionDictionaries()
		{
			actionsByPath = actions.ToDictionary(action => action.fullPath);
		}

		/// <summary>
		/// Hands each set the actions under its path: /actions/<set>/in/<name> and
		/// /actions/<set>/out/<name> belong to /actions/<set>. An action whose set path is not
		/// registered, case included, throws KeyNotFoundException here.
		/// </summary>
		public static void PreinitializeFinishActionSets()
		{
			foreach (SteamVR_ActionSet set in actionSets)
				set.allActions.Clear();
			foreach (SteamVR_Action action in actions)
				actionSetsByPath[string.Join("/", action.fullPath.Split('/').Take(3))].allActions.Add(action);
		}
	}
}
