/*
 * Checks scene scripts that react to triggers, timers, cameras, touch input and keys, each test on
 * a fresh engine. Trigger tests contrast an untagged collider with a Player-tagged one, and the
 * timed tests read positions and activity at set game times.
 */
using UnityEngine;
using Xunit;
using static Game;

// Jobs 11 to 14: scene events, car camera and controls, quit and back, the road surface.
public class SceneTests
{
	// Stands for a car that a player can get into: it takes the Act message.
	class Car : MonoBehaviour
	{
		/// <summary>
		/// Set by Act to the GameObject sent with the message, so the test can see who got in.
		/// </summary>
		public GameObject driver;

		void Act(GameObject player)
		{
			driver = player;
		}
	}

	[Fact]
	public void Player_entries_show_and_hide_scene_objects()
	{
		// Other's entries must leave Town and Road as they started, and only the tagged car
		// switches them. ActiveMan switches on an entry by Other.
		Run("new Town ActiveBuildings; new Road Stop; new Man ActiveMan; active Town.a1 false; active Road.T1 false; active Man.T false;"
			+ "new Other BoxCollider; new Car BoxCollider; tag Car Player; enter Town Other; enter Road Other");
		Assert.False(Active("Town.a1"));
		Assert.True(Active("Town.false1"));
		Assert.False(Active("Road.T1"));
		Assert.True(Active("Road.f1"));
		More("enter Town Car; enter Road Car; enter Man Other");
		Assert.True(Active("Town.a1"));
		Assert.False(Active("Town.false1"));
		Assert.True(Active("Road.T1"));
		Assert.True(Active("Road.T3"));
		Assert.False(Active("Road.f1"));
		Assert.False(Active("Road.f2"));
		Assert.False(Active("Man.F"));
		Assert.True(Active("Man.T"));
	}

	[Fact]
	public void Timed_scene_events_run_on_game_time()
	{
		var log = Run("new Door ActiveDoor Animator; new Crowd MenActiveDeactive; active Crowd.t1 false; active Crowd.t2 false;"
			+ "active Crowd.t6 false; new Walker Manmove; run 4.9");
		Assert.DoesNotContain("animation", log);
		Assert.True(Active("Crowd.t1"));
		// Walker moves 1 unit per game second, so it is at z 4.9 after 4.9 s. The door animation
		// follows between 4.9 and 5.1 s.
		Assert.Equal(4.9f, Get<Transform>("Walker").position.z, 3);
		Assert.Contains("animation DoorOpenANimation on Door", More("run 0.2"));
		More("run 19");
		Assert.True(Active("Crowd.t2"));
		Assert.True(Active("Crowd.f7"));
		// At half time scale the 19.8 s run is 9.9 s of game time, so game time reaches 34.0 s and
		// then 34.1 s after the last 0.2 s run. Walker's z of 34.1 shows that run counts real
		// seconds, which the time scale shrinks.
		Time.timeScale = 0.5f;
		More("run 19.8");
		Assert.False(Active("Crowd.t6"));
		More("run 0.2");
		Assert.True(Active("Crowd.t6"));
		foreach (var name in new[] { "t1", "t2", "t5", "f7", "f8" })
			Assert.False(Active("Crowd." + name));
		Assert.Equal(34.1f, Get<Transform>("Walker").position.z, 2);
	}

	[Fact]
	public void Camera_manager_swaps_the_car_camera_for_the_point_and_back_cameras()
	{
		Run("new Cam RCCCamManager RCCCarCamera Camera; run 0.02");
		Assert.True(Get<RCCCarCamera>("Cam").enabled);
		Assert.True(Get<Camera>("Cam").enabled);
		Assert.False(Active("Cam.point"));
		// Setting move turns off the car camera and its Camera, and shows point, camBack and
		// camBack2.
		More("set Cam.move true; run 0.02");
		Assert.False(Get<RCCCarCamera>("Cam").enabled);
		Assert.False(Get<Camera>("Cam").enabled);
		Assert.True(Active("Cam.point"));
		Assert.True(Active("Cam.camBack"));
		Assert.True(Active("Cam.camBack2"));
	}

	[Fact]
	public void Fixed_camera_faces_its_player_and_paths_and_brake_zones_report_their_places()
	{
		// Player sits at x 10, so the camera must face +x. The zone's size and place set its gizmo
		// cube, and the paths' second node is Zone, whose z is 3.
		Run("new Player BoxCollider; pos Player 10 0 0; new Cam RCCChildFixedCam; set Cam.player Player; run 0.02;"
			+ "new Zones RCCAIBrakeZonesContainer; new Zone BoxCollider; set Zone.size 4 2 6; pos Zone 1 2 3; set Zones.brakeZones Zone;"
			+ "new Paths TrafficPaths; set Paths.nodes Player Zone; run 0.02");
		var facing = Get<Transform>("Cam").TransformDirection(Vector3.forward);
		Assert.Equal(1f, facing.x, 4);
		Assert.Equal(0f, facing.z, 4);
		Assert.Contains("gizmo cube at (1, 2, 3) size (4, 2, 6) RGBA(1, 0, 0, 0.25)", StandIn.Drawn);
		Assert.Equal(3f, Get<TrafficPaths>("Paths").GetNodepos(1).z);
	}

	[Fact]
	public void Touch_button_input_ramps_up_while_pressed_and_down_when_released()
	{
		// Input climbs at 3 per second while pressed, reaching 0.6 after 0.2 s and stopping at 1.
		// When released it falls at the same rate, to 0.7 after 0.1 s and to 0 by 0.4 s.
		Run("new Gas RCCNGUIController; run 0.02; send Gas OnPress true; run 0.2");
		Assert.Equal(0.6f, Get<RCCNGUIController>("Gas").input, 4);
		More("run 0.2");
		Assert.Equal(1f, Get<RCCNGUIController>("Gas").input);
		More("send Gas OnPress false; run 0.1");
		Assert.Equal(0.7f, Get<RCCNGUIController>("Gas").input, 4);
		More("run 0.3");
		Assert.Equal(0f, Get<RCCNGUIController>("Gas").input);
	}

	[Fact]
	public void Player_gets_in_with_E_only_while_a_car_is_within_reach()
	{
		// Door is parented to the test's Car object, so reaching the door reaches that car. At 3
		// units away E does nothing; at 1.5 units it draws the get-in label and sends Act with the
		// player.
		Run("new Player RCCEnterExitPlayer BoxCollider; new Door BoxCollider; pos Door 0 0 3");
		var car = new GameObject("Car").AddComponent<Car>();
		More("parent Door Car; key E; run 0.04");
		Assert.DoesNotContain(StandIn.Drawn, d => d.StartsWith("label"));
		Assert.Null(car.driver);
		More("pos Door 0 0 1.5; key E; run 0.04");
		Assert.Contains("label (527.059, 228.571, 800, 100) \"Press ''E'' key to Get In\"", StandIn.Drawn);
		Assert.Equal("Player", car.driver.name);
	}

	[Fact]
	public void R_reloads_the_level()
	{
		// The reload appears one frame after the R key, not in the same run.
		var log = Run("scene Airport; new Reset RCCResetScene; key R; run 0.02");
		Assert.DoesNotContain("load level", log);
		Assert.Contains("load level Airport", More("run 0.02"));
	}

	[Fact]
	public void Escape_opens_the_quit_dialog_where_Yes_quits_and_No_reloads()
	{
		var dialog = "scene Main; new Exit Quit; set Exit.Yes 0 0 100 100; set Exit.No 200 0 100 100; run 0.02";
		// A tap on Yes before Escape must not quit, since the dialog buttons are drawn only after
		// Escape opens it. No reloads Main.
		var log = Run(dialog + "; click 50 50; run 0.02; key Escape; run 0.02");
		Assert.DoesNotContain("quit", log);
		Assert.Contains("button (0, 0, 100, 100)", StandIn.Drawn);
		Assert.Contains("quit", More("click 50 50; run 0.02"));
		log = Run(dialog + "; key Escape; run 0.02; click 250 50; run 0.02");
		Assert.Contains("load level Main", log);
	}

	[Fact]
	public void Back_key_gives_StartApp_its_ad_and_quits_when_there_is_none()
	{
		// The first back press prints the ad line and does not quit. The second press, with no ad
		// left, quits.
		var log = Run("new Back StartAppBackPlugin; run 0.02; key Escape; run 0.04");
		Assert.Equal(1, Count(log, "ad: StartApp"));
		Assert.DoesNotContain("quit", log);
		log = More("key Escape; run 0.04");
		Assert.DoesNotContain("ad:", log);
		Assert.Equal(1, Count(log, "quit"));
	}

	[Fact]
	public void Road_surface_material_follows_the_markers_type_and_opacity()
	{
		// materialType 0 picks surfaceMaterial and 1 picks surfaceAlphaMaterial. The opacity of
		// 0.4 becomes the alpha, and red stays 1.
		var materialTypes = new[] { 0, 1 };
		var names = new[] { "surfaceMaterial", "surfaceAlphaMaterial" };
		for (int i = 0; i < 2; i++)
		{
			Run("new Marker MarkerScript; set Marker.objectScript.materialType " + materialTypes[i]
				+ "; set Marker.objectScript.surfaceOpacity 0.4; new Road SurfaceScript MeshRenderer; parent Road Marker; run 0.02");
			var material = Get<MeshRenderer>("Road").sharedMaterial;
			Assert.Equal(names[i], material.name);
			Assert.Equal(0.4f, material.color.a);
			Assert.Equal(1f, material.color.r);
		}
	}
}
