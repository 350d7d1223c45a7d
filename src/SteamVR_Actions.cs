/*
 * Sets up named input action sets and actions for SteamVR_Input, and exposes them through typed
 * static properties. PreInitialize is the entry point. It creates each set and action from a path
 * string and stores it in a private static field. It then hands arrays of them to SteamVR_Input,
 * grouped by direction and value type, between that class's dictionary-building steps. Every
 * public property reads its backing field through GetCopy, so reading a property before
 * PreInitialize has assigned that field calls GetCopy on null.
 */
using UnityEngine;
using Valve.VR;

namespace Valve.VR
{
	/// <summary>
	/// Action set type whose one member returns the static brest22_TriggerDown action from
	/// SteamVR_Actions, not a value kept per set instance.
	/// </summary>
	public class SteamVR_Input_ActionSet_Brest22 : SteamVR_ActionSet
	{
		public virtual SteamVR_Action_Boolean TriggerDown { get { return SteamVR_Actions.brest22_TriggerDown; } }
	}

	/// <summary>
	/// Empty subclasses give each set its own type argument for SteamVR_ActionSet.Create and
	/// GetCopy, even when the set declares no members.
	/// </summary>
	public class SteamVR_Input_ActionSet_default : SteamVR_ActionSet
	{
	}

	public class SteamVR_Input_ActionSet_platformer : SteamVR_ActionSet
	{
	}

	public class SteamVR_Input_ActionSet_buggy : SteamVR_ActionSet
	{
	}

	public class SteamVR_Input_ActionSet_mixedreality : SteamVR_ActionSet
	{
	}

    /// <summary>
    /// Holds the one registry of sets and actions for the program; every member is static and
    /// filled only by PreInitialize.
    /// </summary>
    public class SteamVR_Actions
    {
        /// <summary>
        /// Backing fields for the five action sets, assigned in StartPreInitActionSets; until then
        /// they are null.
        /// </summary>
        private static SteamVR_Input_ActionSet_default p__default;
		private static SteamVR_Input_ActionSet_platformer p_platformer;
		private static SteamVR_Input_ActionSet_buggy p_buggy;
		private static SteamVR_Input_ActionSet_mixedreality p_mixedreality;
		private static SteamVR_Input_ActionSet_Brest22 p_Brest22;
        /// <summary>
        /// Backing fields for the twenty actions, assigned in PreInitActions; the type of each
        /// field sets which typed SteamVR_Input array it can join.
        /// </summary>
        private static SteamVR_Action_Boolean p_default_InteractUI;
		private static SteamVR_Action_Boolean p_default_Teleport;
		private static SteamVR_Action_Boolean p_default_GrabPinch;
		private static SteamVR_Action_Boolean p_default_GrabGrip;
		private static SteamVR_Action_Pose p_default_Pose;
		private static SteamVR_Action_Skeleton p_default_SkeletonLeftHand;
		private static SteamVR_Action_Skeleton p_default_SkeletonRightHand;
		private static SteamVR_Action_Single p_default_Squeeze;
		private static SteamVR_Action_Boolean p_default_HeadsetOnHead;
		private static SteamVR_Action_Boolean p_default_SnapTurnLeft;
		private static SteamVR_Action_Boolean p_default_SnapTurnRight;
		private static SteamVR_Action_Vibration p_default_Haptic;
		private static SteamVR_Action_Vector2 p_platformer_Move;
		private static SteamVR_Action_Boolean p_platformer_Jump;
		private static SteamVR_Action_Vector2 p_buggy_Steering;
		private static SteamVR_Action_Single p_buggy_Throttle;
		private static SteamVR_Action_Boolean p_buggy_Brake;
		private static SteamVR_Action_Boolean p_buggy_Reset;
		private static SteamVR_Action_Pose p_mixedreality_ExternalCamera;
		private static SteamVR_Action_Boolean p_brest22_TriggerDown;


		/// <summary>
		/// Each set property goes through GetCopy on its backing field, so it only works once
		/// StartPreInitActionSets has run.
		/// </summary>
		public static SteamVR_Input_ActionSet_default _default { get { return p__default.GetCopy<SteamVR_Input_ActionSet_default>(); } }
		public static SteamVR_Input_ActionSet_platformer platformer { get { return p_platformer.GetCopy<SteamVR_Input_ActionSet_platformer>(); } }
		public static SteamVR_Input_ActionSet_buggy buggy { get { return p_buggy.GetCopy<SteamVR_Input_ActionSet_buggy>(); } }
		public static SteamVR_Input_ActionSet_mixedreality mixedreality { get { return p_mixedreality.GetCopy<SteamVR_Input_ActionSet_mixedreality>(); } }
		public static SteamVR_Input_ActionSet_Brest22 Brest22 { get { return p_Brest22.GetCopy<SteamVR_Input_ActionSet_Brest22>(); } }

		/// <summary>
		/// Must create all five sets before the array line below, because that line reads the
		/// public properties, which use these fields.
		/// </summary>
		private static void StartPreInitActionSets()
		{
			p__default = SteamVR_ActionSet.Create<SteamVR_Input_ActionSet_default>("/actions/default");
			p_platformer = SteamVR_ActionSet.Create<SteamVR_Input_ActionSet_platformer>("/actions/platformer");
			p_buggy = SteamVR_ActionSet.Create<SteamVR_Input_ActionSet_buggy>("/actions/buggy");
			p_mixedreality = SteamVR_ActionSet.Create<SteamVR_Input_ActionSet_mixedreality>("/actions/mixedreality");
			p_Brest22 = SteamVR_ActionSet.Create<SteamVR_Input_ActionSet_Brest22>("/actions/Brest22");
			// The array reads the properties rather than the fields, so each entry is whatever
			// GetCopy returns for that set.
			SteamVR_Input.actionSets = new SteamVR_ActionSet[] { _default, platformer, buggy, mixedreality, Brest22 };
		}

		/// <summary>
		/// Action properties follow the same GetCopy pattern as the set properties and need
		/// PreInitActions to have run first.
		/// </summary>
		public static SteamVR_Action_Boolean default_InteractUI { get { return p_default_InteractUI.GetCopy<SteamVR_Action_Boolean>();; } }
		public static SteamVR_Action_Boolean default_Teleport { get { return p_default_Teleport.GetCopy<SteamVR_Action_Boolean>();; } }
		public static SteamVR_Action_Boolean default_GrabPinch { get { return p_default_GrabPinch.GetCopy<SteamVR_Action_Boolean>();; } }
		public static SteamVR_Action_Boolean default_GrabGrip { get { return p_default_GrabGrip.GetCopy<SteamVR_Action_Boolean>();; } }
		public static SteamVR_Action_Pose default_Pose { get { return p_default_Pose.GetCopy<SteamVR_Action_Pose>();; } }
		public static SteamVR_Action_Skeleton default_SkeletonLeftHand { get { return p_default_SkeletonLeftHand.GetCopy<SteamVR_Action_Skeleton>();; } }
		public static SteamVR_Action_Skeleton default_SkeletonRightHand { get { return p_default_SkeletonRightHand.GetCopy<SteamVR_Action_Skeleton>();; } }
		public static SteamVR_Action_Single default_Squeeze { get { return p_default_Squeeze.GetCopy<SteamVR_Action_Single>();; } }
		public static SteamVR_Action_Boolean default_HeadsetOnHead { get { return p_default_HeadsetOnHead.GetCopy<SteamVR_Action_Boolean>();; } }
		public static SteamVR_Action_Boolean default_SnapTurnLeft { get { return p_default_SnapTurnLeft.GetCopy<SteamVR_Action_Boolean>();; } }
		public static SteamVR_Action_Boolean default_SnapTurnRight { get { return p_default_SnapTurnRight.GetCopy<SteamVR_Action_Boolean>();; } }
		public static SteamVR_Action_Vibration default_Haptic { get { return p_default_Haptic.GetCopy<SteamVR_Action_Vibration>();; } }
		public static SteamVR_Action_Vector2 platformer_Move { get { return p_platformer_Move.GetCopy<SteamVR_Action_Vector2>();; } }
		public static SteamVR_Action_Boolean platformer_Jump { get { return p_platformer_Jump.GetCopy<SteamVR_Action_Boolean>();; } }
		public static SteamVR_Action_Vector2 buggy_Steering { get { return p_buggy_Steering.GetCopy<SteamVR_Action_Vector2>();; } }
		public static SteamVR_Action_Single buggy_Throttle { get { return p_buggy_Throttle.GetCopy<SteamVR_Action_Single>();; } }
		public static SteamVR_Action_Boolean buggy_Brake { get { return p_buggy_Brake.GetCopy<SteamVR_Action_Boolean>();; } }
		public static SteamVR_Action_Boolean buggy_Reset { get { return p_buggy_Reset.GetCopy<SteamVR_Action_Boolean>();; } }
		public static SteamVR_Action_Pose mixedreality_ExternalCamera { get { return p_mixedreality_ExternalCamera.GetCopy<SteamVR_Action_Pose>();; } }
		public static SteamVR_Action_Boolean brest22_TriggerDown { get { return p_brest22_TriggerDown.GetCopy<SteamVR_Action_Boolean>();; } }

		/// <summary>
		/// Sorts the same twenty actions into the typed arrays SteamVR_Input uses. One action can
		/// sit in several arrays, so a new action must be added to every array that fits its type
		/// and direction.
		/// </summary>
		private static void InitializeActionArrays()
		{
			// Master list of all twenty actions, input and output together.
			SteamVR_Input.actions = new SteamVR_Action[] { default_InteractUI, default_Teleport, default_GrabPinch, default_GrabGrip, default_Pose, default_SkeletonLeftHand, default_SkeletonRightHand, default_Squeeze, default_HeadsetOnHead, default_SnapTurnLeft, default_SnapTurnRight, default_Haptic, platformer_Move, platformer_Jump, buggy_Steering, buggy_Throttle, buggy_Brake, buggy_Reset, mixedreality_ExternalCamera, brest22_TriggerDown };
			// All nineteen input actions; default_Haptic is left out because its path is under out
			// rather than in.
			SteamVR_Input.actionsIn = new ISteamVR_Action_In[] { default_InteractUI, default_Teleport, default_GrabPinch, default_GrabGrip, default_Pose, default_SkeletonLeftHand, default_SkeletonRightHand, default_Squeeze, default_HeadsetOnHead, default_SnapTurnLeft, default_SnapTurnRight, platformer_Move, platformer_Jump, buggy_Steering, buggy_Throttle, buggy_Brake, buggy_Reset, mixedreality_ExternalCamera, brest22_TriggerDown };
			// default_Haptic is the only output action, so the out array has one entry.
			SteamVR_Input.actionsOut = new ISteamVR_Action_Out[] { default_Haptic };
			// The vibration array repeats default_Haptic, this time by concrete type rather than
			// by direction.
			SteamVR_Input.actionsVibration = new SteamVR_Action_Vibration[] { default_Haptic };
			// Pose actions come from two sets: default and mixedreality.
			SteamVR_Input.actionsPose = new SteamVR_Action_Pose[] { default_Pose, mixedreality_ExternalCamera };
			// Eleven boolean actions, matching the eleven SteamVR_Action_Boolean fields.
			SteamVR_Input.actionsBoolean = new SteamVR_Action_Boolean[] { default_InteractUI, default_Teleport, default_GrabPinch, default_GrabGrip, default_HeadsetOnHead, default_SnapTurnLeft, default_SnapTurnRight, platformer_Jump, buggy_Brake, buggy_Reset, brest22_TriggerDown };
			SteamVR_Input.actionsSingle = new SteamVR_Action_Single[] { default_Squeeze, buggy_Throttle };
			SteamVR_Input.actionsVector2 = new SteamVR_Action_Vector2[] { platformer_Move, buggy_Steering };
			// No Vector3 action is defined, so this array is set to an empty one rather than left
			// unassigned.
			SteamVR_Input.actionsVector3 = new SteamVR_Action_Vector3[] {  };
			SteamVR_Input.actionsSkeleton = new SteamVR_Action_Skeleton[] { default_SkeletonLeftHand, default_SkeletonRightHand };
			// The nineteen input actions minus the two poses and the two skeletons, leaving
			// fifteen entries.
			SteamVR_Input.actionsNonPoseNonSkeletonIn = new ISteamVR_Action_In[] { default_InteractUI, default_Teleport, default_GrabPinch, default_GrabGrip, default_Squeeze, default_HeadsetOnHead, default_SnapTurnLeft, default_SnapTurnRight, platformer_Move, platformer_Jump, buggy_Steering, buggy_Throttle, buggy_Brake, buggy_Reset, brest22_TriggerDown };
		}

		/// <summary>
		/// Each path has the form /actions/&lt;set&gt;/in/&lt;name&gt; or
		/// /actions/&lt;set&gt;/out/&lt;name&gt;, and the set segment matches a path given in
		/// StartPreInitActionSets.
		/// </summary>
		private static void PreInitActions()
		{
			p_default_InteractUI = SteamVR_Action.Create<SteamVR_Action_Boolean>("/actions/default/in/InteractUI");
			p_default_Teleport = SteamVR_Action.Create<SteamVR_Action_Boolean>("/actions/default/in/Teleport");
			p_default_GrabPinch = SteamVR_Action.Create<SteamVR_Action_Boolean>("/actions/default/in/GrabPinch");
			p_default_GrabGrip = SteamVR_Action.Create<SteamVR_Action_Boolean>("/actions/default/in/GrabGrip");
			p_default_Pose = SteamVR_Action.Create<SteamVR_Action_Pose>("/actions/default/in/Pose");
			p_default_SkeletonLeftHand = SteamVR_Action.Create<SteamVR_Action_Skeleton>("/actions/default/in/SkeletonLeftHand");
			p_default_SkeletonRightHand = SteamVR_Action.Create<SteamVR_Action_Skeleton>("/actions/default/in/SkeletonRightHand");
			p_default_Squeeze = SteamVR_Action.Create<SteamVR_Action_Single>("/actions/default/in/Squeeze");
			p_default_HeadsetOnHead = SteamVR_Action.Create<SteamVR_Action_Boolean>("/actions/default/in/HeadsetOnHead");
			p_default_SnapTurnLeft = SteamVR_Action.Create<SteamVR_Action_Boolean>("/actions/default/in/SnapTurnLeft");
			p_default_SnapTurnRight = SteamVR_Action.Create<SteamVR_Action_Boolean>("/actions/default/in/SnapTurnRight");
			// The one path with the out segment, which matches default_Haptic being kept out of
			// actionsIn.
			p_default_Haptic = SteamVR_Action.Create<SteamVR_Action_Vibration>("/actions/default/out/Haptic");
			p_platformer_Move = SteamVR_Action.Create<SteamVR_Action_Vector2>("/actions/platformer/in/Move");
			p_platformer_Jump = SteamVR_Action.Create<SteamVR_Action_Boolean>("/actions/platformer/in/Jump");
			p_buggy_Steering = SteamVR_Action.Create<SteamVR_Action_Vector2>("/actions/buggy/in/Steering");
			p_buggy_Throttle = SteamVR_Action.Create<SteamVR_Action_Single>("/actions/buggy/in/Throttle");
			p_buggy_Brake = SteamVR_Action.Create<SteamVR_Action_Boolean>("/actions/buggy/in/Brake");
			p_buggy_Reset = SteamVR_Action.Create<SteamVR_Action_Boolean>("/actions/buggy/in/Reset");
			p_mixedreality_ExternalCamera = SteamVR_Action.Create<SteamVR_Action_Pose>("/actions/mixedreality/in/ExternalCamera");
			// The set segment here is Brest22 with a capital B, the same as the set path, although
			// the field and property names use lowercase brest22.
			p_brest22_TriggerDown = SteamVR_Action.Create<SteamVR_Action_Boolean>("/actions/Brest22/in/TriggerDown");
		}

		/// <summary>
		/// The order matters: each step reads what the one before it wrote.
		/// </summary>
		public static void PreInitialize()
		{
			// Creates the sets and fills SteamVR_Input.actionSets, which the next call uses to
			// build its set dictionaries.
			StartPreInitActionSets();
			SteamVR_Input.PreinitializeActionSetDictionaries();
			// Actions are created only after the set dictionaries exist, and before the arrays
			// that read them.
			PreInitActions();
			// Fills the typed arrays from the action properties; this would call GetCopy on null
			// fields if PreInitActions had not run first.
			InitializeActionArrays();
			// Builds the action dictionaries from the arrays that have just been filled.
			SteamVR_Input.PreinitializeActionDictionaries();
			// Last step, run once both sets and actions are registered with SteamVR_Input.
			SteamVR_Input.PreinitializeFinishActionSets();
		}
    }
}
