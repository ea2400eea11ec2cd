/*
 * Checks the goalkeeper in the green_deer scene: a dive toward the side whose trigger the ball
 * enters, no reaction to slow, kinematic or outgoing shots, and a walk back to the origin once the
 * keeper leaves its area.
 */
using UnityEngine;
using Xunit;

public class KeeperTests : Play {

	[Fact]
	public void ShotTowardTheKeeperMakesItDive () {
		Load("green_deer", "set Ball Rigidbody velocity 0,0,-10", "send Jump_Left OnTriggerEnter Ball");
		GoalKeeper_Script keeper = Get<GoalKeeper_Script>("Keeper");
		Assert.Equal(GoalKeeper_Script.GoalKeeper_State.JUMP_LEFT, keeper.state);
		Assert.Equal("portero_despeje_lateral_izquierdo_alto", keeper.animation.playing.name);
		Run("send Jump_Right OnTriggerEnter Ball");
		Assert.Equal(GoalKeeper_Script.GoalKeeper_State.JUMP_RIGHT, keeper.state);
		Assert.Equal("portero_despeje_lateral_derecho_alto", keeper.animation.playing.name);
	}

	[Theory]
	[InlineData("0,0,-4", false)]
	[InlineData("0,0,-10", true)]
	[InlineData("0,0,10", false)]
	public void SlowKinematicOrOutgoingBallChangesNothing (string velocity, bool kinematic) {
		// Speed 10 toward -z triggers a dive. Speed 4, the same shot with a kinematic body, and
		// speed 10 toward +z all leave the keeper in GO_ORIGIN with no clip playing.
		Load("green_deer", "set Ball Rigidbody velocity " + velocity, "set Ball Rigidbody isKinematic " + kinematic, "send Jump_Left OnTriggerEnter Ball");
		Assert.Equal(GoalKeeper_Script.GoalKeeper_State.GO_ORIGIN, Get<GoalKeeper_Script>("Keeper").state);
		Assert.Null(Get<Animation>("Keeper").playing);
	}

	[Fact]
	public void KeeperLeavingTheAreaWalksBack () {
		Load("green_deer", "set Keeper GoalKeeper_Script state JUMP_LEFT", "set Keeper Transform position 3,0,0", "wait 1");
		// While still inside the area, the keeper is expected to stay where it was put, even after
		// a full second.
		Assert.Equal(3, Get<GoalKeeper_Script>("Keeper").transform.position.x);
		Run("send Area OnTriggerExit Keeper", "wait 2");
		Assert.Equal(GoalKeeper_Script.GoalKeeper_State.GO_ORIGIN, Get<GoalKeeper_Script>("Keeper").state);
		Assert.Equal(Vector3.zero, Get<GoalKeeper_Script>("Keeper").transform.position);
	}
}
