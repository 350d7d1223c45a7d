/*
 * Checks that SteamVR_Actions.PreInitialize fills the SteamVR_Input statics with five sets and
 * twenty actions, and that the generated getters hand out fresh copies of the right class and
 * path. The static constructor records what the getters throw before any registration, and the
 * instance constructor registers again before each test. The kind lists, dictionaries and each
 * set's actions are then checked against the actionPaths table and against one another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Valve.VR.Tests
{
	// One class, since SteamVR_Actions and SteamVR_Input keep their state in statics.
	public class SteamVR_ActionsTests
	{
		/// <summary>
		/// Every action path, in the order the generated properties and SteamVR_Input.actions are
		/// expected to follow.
		/// </summary>
		private static readonly string[] actionPaths = {
			"/actions/default/in/InteractUI", "/actions/default/in/Teleport", "/actions/default/in/GrabPinch",
			"/actions/default/in/GrabGrip", "/actions/default/in/Pose", "/actions/default/in/SkeletonLeftHand",
			"/actions/default/in/SkeletonRightHand", "/actions/default/in/Squeeze", "/actions/default/in/HeadsetOnHead",
			"/actions/default/in/SnapTurnLeft", "/actions/default/in/SnapTurnRight", "/actions/default/out/Haptic",
			"/actions/platformer/in/Move", "/actions/platformer/in/Jump", "/actions/buggy/in/Steering",
			"/actions/buggy/in/Throttle", "/actions/buggy/in/Brake", "/actions/buggy/in/Reset",
			"/actions/mixedreality/in/ExternalCamera", "/actions/Brest22/in/TriggerDown" };

		// Read before any test has called PreInitialize: the static constructor runs before the first test.
		private static readonly Exception setGetterBeforePreInitialize;
		private static readonly Exception actionGetterBeforePreInitialize;

		/// <summary>
		/// Runs once, ahead of any instance constructor, so these two reads are the only ones made
		/// while the statics are still unset.
		/// </summary>
		static SteamVR_ActionsTests()
		{
			// Record.Exception gives null if nothing throws, which makes the IsType checks fail.
			setGetterBeforePreInitialize = Record.Exception(() => SteamVR_Actions._default);
			actionGetterBeforePreInitialize = Record.Exception(() => SteamVR_Actions.default_InteractUI);
		}

		public SteamVR_ActionsTests()
		{
			// xUnit builds a new instance for every test, so registration runs again before each
			// one and no test depends on another having run first.
			SteamVR_Actions.PreInitialize();
		}

		private static List<string> Paths(IEnumerable<object> actions)
		{
			// Ordinal sorting makes the comparison ignore list order. Cast throws if an entry is
			// not a SteamVR_Action.
			return actions.Cast<SteamVR_Action>().Select(action => action.fullPath).OrderBy(path => path, StringComparer.Ordinal).ToList();
		}

		[Fact]
		public void PreInitializeRegistersSetsActionsListsAndDictionaries()
		{
			Assert.Equal(new[] { "/actions/default", "/actions/platformer", "/actions/buggy", "/actions/mixedreality", "/actions/Brest22" },
				SteamVR_Input.actionSets.Select(set => set.fullPath));
			Assert.Equal(actionPaths, SteamVR_Input.actions.Select(action => action.fullPath));
			// In and out give 19 + 1 = 20, as do the kinds: 11 + 2 + 2 + 0 + 2 + 2 + 1. Non-pose
			// non-skeleton input is 19 − 2 − 2 = 15.
			Assert.Equal(new[] { 19, 1, 11, 2, 2, 0, 2, 2, 1, 15 }, new[] { SteamVR_Input.actionsIn.Length,
				SteamVR_Input.actionsOut.Length, SteamVR_Input.actionsBoolean.Length, SteamVR_Input.actionsSingle.Length,
				SteamVR_Input.actionsVector2.Length, SteamVR_Input.actionsVector3.Length, SteamVR_Input.actionsPose.Length,
				SteamVR_Input.actionsSkeleton.Length, SteamVR_Input.actionsVibration.Length,
				SteamVR_Input.actionsNonPoseNonSkeletonIn.Length });
			Assert.Equal(5, SteamVR_Input.actionSetsByPath.Count);
			// Both sides are sorted, so the dictionary's key order does not matter.
			Assert.Equal(actionPaths.OrderBy(path => path), SteamVR_Input.actionsByPath.Keys.OrderBy(path => path));
			// Default holds eleven inputs plus Haptic, giving 12. Altogether 12 + 2 + 4 + 1 + 1 =
			// 20, so each action lands in one set.
			Assert.Equal(new[] { 12, 2, 4, 1, 1 }, SteamVR_Input.actionSets.Select(set => set.allActions.Count));
			Assert.Equal("/actions/Brest22/in/TriggerDown", Assert.Single(SteamVR_Input.actionSets[4].allActions).fullPath);
		}

		[Fact]
		public void SetGettersGiveNewCopiesOfTheirOwnClassSeeingTheRegisteredActions()
		{
			Func<SteamVR_ActionSet>[] getters = { () => SteamVR_Actions._default, () => SteamVR_Actions.platformer,
				() => SteamVR_Actions.buggy, () => SteamVR_Actions.mixedreality, () => SteamVR_Actions.Brest22 };
			Type[] classes = { typeof(SteamVR_Input_ActionSet_default), typeof(SteamVR_Input_ActionSet_platformer),
				typeof(SteamVR_Input_ActionSet_buggy), typeof(SteamVR_Input_ActionSet_mixedreality), typeof(SteamVR_Input_ActionSet_Brest22) };
			for (int i = 0; i < getters.Length; i++)
			{
				SteamVR_ActionSet copy = getters[i]();
				SteamVR_ActionSet registered = SteamVR_Input.actionSets[i];
				// Two calls to one getter must give two distinct objects.
				Assert.NotSame(copy, getters[i]());
				Assert.NotSame(registered, copy);
				Assert.Equal(classes[i], copy.GetType());
				Assert.Equal(registered.fullPath, copy.fullPath);
				// Compares contents. Since GetCopy shares the list reference, the copy sees what
				// PreinitializeFinishActionSets added.
				Assert.Equal(registered.allActions, copy.allActions);
			}
		}

		[Fact]
		public void ActionGettersGiveNewCopiesOfTheirKindAtTheirPaths()
		{
			// Pairs the i-th action property with actionPaths[i], so this rests on the order in
			// which reflection lists the properties.
			var getters = typeof(SteamVR_Actions).GetProperties()
				.Where(property => typeof(SteamVR_Action).IsAssignableFrom(property.PropertyType)).ToList();
			Assert.Equal(actionPaths.Length, getters.Count);
			for (int i = 0; i < getters.Count; i++)
			{
				var action = (SteamVR_Action)getters[i].GetValue(null);
				Assert.NotSame(action, getters[i].GetValue(null));
				Assert.Equal(getters[i].PropertyType, action.GetType());
				Assert.Equal(actionPaths[i], action.fullPath);
			}
		}

		[Fact]
		public void Brest22SetGivesItsTriggerDownAction()
		{
			SteamVR_Action_Boolean triggerDown = SteamVR_Actions.Brest22.TriggerDown;
			Assert.Equal("/actions/Brest22/in/TriggerDown", triggerDown.fullPath);
			// The set's member and the flat getter must name the same path.
			Assert.Equal(SteamVR_Actions.brest22_TriggerDown.fullPath, triggerDown.fullPath);
		}

		[Fact]
		public void GettersReadBeforePreInitializeThrow()
		{
			Assert.IsType<NullReferenceException>(setGetterBeforePreInitialize);
			Assert.IsType<NullReferenceException>(actionGetterBeforePreInitialize);
		}

		[Fact]
		public void KindListsPartitionTheActions()
		{
			List<string> all = Paths(SteamVR_Input.actions);
			Assert.Equal(all, Paths(SteamVR_Input.actionsBoolean.Concat<object>(SteamVR_Input.actionsSingle)
				.Concat(SteamVR_Input.actionsVector2).Concat(SteamVR_Input.actionsVector3).Concat(SteamVR_Input.actionsPose)
				.Concat(SteamVR_Input.actionsSkeleton).Concat(SteamVR_Input.actionsVibration)));
			Assert.Equal(all, Paths(SteamVR_Input.actionsIn.Concat<object>(SteamVR_Input.actionsOut)));
			// Filtering keeps actionsIn's order, so the sequences must match in order as well as
			// in content.
			Assert.Equal(SteamVR_Input.actionsIn.Where(action => !(action is SteamVR_Action_Pose || action is SteamVR_Action_Skeleton))
				.Cast<SteamVR_Action>().Select(action => action.fullPath),
				SteamVR_Input.actionsNonPoseNonSkeletonIn.Cast<SteamVR_Action>().Select(action => action.fullPath));
		}

		[Fact]
		public void EveryActionLiesUnderExactlyOneRegisteredSet()
		{
			foreach (SteamVR_Action action in SteamVR_Input.actions)
			{
				// The trailing slash stops one set path matching as a prefix of a longer one, and
				// the ordinal comparison keeps case, as in Brest22.
				SteamVR_ActionSet set = Assert.Single(SteamVR_Input.actionSets, set => action.fullPath.StartsWith(set.fullPath + "/", StringComparison.Ordinal));
				Assert.Contains(action, set.allActions);
			}
		}
	}
}
