/*
 * Checks scene behaviours one at a time by building GameObjects by hand, adding the component and
 * advancing EngineHost frames, sometimes with a given frame time. Assertions read transforms, mesh
 * vertices, material texture values, active flags, and what EngineHost recorded in its log and
 * loaded levels. Some setups fill a component's fields while its object is inactive and then
 * activate it, so the component's activation code already sees those fields.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// Scene components run by the engine stand-in's frames.
public class SceneComponentTests : GameTest
{
	[Fact]
	public void BackScaleSizesToTheCellAndLoadsTheGameAdditively()
	{
		GameObject back = new GameObject("back");
		back.AddComponent<BackScale>();
		Assert.Equal(new[] { 1f, 1f, 1f }, new[] { back.transform.localScale.x, back.transform.localScale.y, back.transform.localScale.z });
		// Scale stays 1 and nothing loads before the first frame; that frame then loads 02_game
		// additively.
		Assert.Empty(EngineHost.loadedLevels);
		EngineHost.Step();
		Assert.Equal(new[] { "02_game" }, EngineHost.loadedLevels);
		Assert.Contains("LoadLevelAdditiveAsync 02_game", EngineHost.log);
	}

	[Fact]
	public void RotateStepsBack30DegreesPerSecondOfSpeed()
	{
		Rotate rotate = new GameObject("rotor").AddComponent<Rotate>();
		rotate.speed = 2;
		// The rotation moves in whole 30-degree steps backwards, one step per 1/speed seconds. At
		// speed 2: 0.25 s gives 0, 0.5 s gives 330, 1 s gives 300, and 6 s gives twelve steps, or
		// 0.
		EngineHost.Step(0.25f);
		Assert.Equal(0f, rotate.transform.eulerAngles.z);
		EngineHost.Step(0.25f);
		Assert.Equal(330f, rotate.transform.eulerAngles.z);
		EngineHost.Step(0.5f);
		Assert.Equal(300f, rotate.transform.eulerAngles.z);
		for (int i = 0; i < 10; i++) {
			EngineHost.Step(0.5f);
		}
		Assert.Equal(0f, rotate.transform.eulerAngles.z);
	}

	[Fact]
	public void SkewShiftsVertices1And2ByTheSameAmount()
	{
		GameObject go = new GameObject("grass");
		Mesh mesh = go.AddComponent<MeshFilter>().mesh;
		mesh.vertices = new[] { new Vector3(-0.5f, 0, 0), new Vector3(0.5f, 0, 0), new Vector3(-0.5f, 1, 0), new Vector3(0.5f, 1, 0) };
		go.AddComponent<Skew>();
		List<float> shifts = new List<float>();
		for (int i = 0; i < 6; i++) {
			EngineHost.Step();
			Vector3[] v = mesh.vertices;
			// Vertices 1 and 2 move by the same x shift, at most about 0.01 either way. The other
			// coordinates stay fixed, and the shift changes between frames.
			Assert.Equal(v[1].x - 0.5f, v[2].x + 0.5f, 5);
			Assert.InRange(v[1].x - 0.5f, -0.0101f, 0.0101f);
			Assert.Equal(new[] { -0.5f, 0f, 1f, 0.5f, 1f }, new[] { v[0].x, v[1].y, v[2].y, v[3].x, v[3].y });
			shifts.Add(v[1].x);
		}
		Assert.True(shifts.Distinct().Count() > 1);
	}

	[Fact]
	public void SkyMovesAroundItsStartButNeverBelowIt()
	{
		GameObject cloud = new GameObject("cloud");
		cloud.transform.position = new Vector3(1, 2, 3);
		cloud.AddComponent<Sky>();
		List<float> heights = new List<float>();
		for (int i = 0; i < 30; i++) {
			EngineHost.Step();
			Vector3 p = cloud.transform.position;
			// The cloud stays between y 2 and 2.02, never below its start, and within 0.01 of x 1,
			// with z fixed.
			Assert.InRange(p.y, 2f - 1e-5f, 2.02f + 1e-5f);
			Assert.InRange(p.x, 0.99f - 1e-5f, 1.01f + 1e-5f);
			Assert.Equal(3f, p.z);
			heights.Add(p.y);
		}
		Assert.True(heights.Distinct().Count() > 1);
	}

	[Fact]
	public void SlowShowClonesThePrefabAndCyclesFourFrames()
	{
		GameObject prefab = new GameObject("slow");
		prefab.AddComponent<Renderer>();
		Slow slowPrefab = prefab.AddComponent<Slow>();
		GameObject prefabs = new GameObject("prefabs");
		prefabs.SetActive(false);
		prefabs.AddComponent<Prefabs>().slowPrefab = slowPrefab;
		// The prefab reference is in place before Prefabs activates.
		prefabs.SetActive(true);
		Slow slow = Slow.Show(new Vector3(1, 2, 0));
		Assert.NotSame(slowPrefab, slow);
		Assert.Equal("slow(Clone)", slow.name);
		List<string> offsets = new List<string>();
		for (int i = 0; i < 4; i++) {
			// Each 0.125 s frame advances one of four cells of a half-size texture grid, in the
			// order (0,0), (0.5,0.5), (0,0.5), (0.5,0).
			EngineHost.Step(0.125f);
			offsets.Add(slow.renderer.material.mainTextureOffset.ToString());
		}
		Assert.Equal(new[] { "(0.0, 0.0)", "(0.5, 0.5)", "(0.0, 0.5)", "(0.5, 0.0)" }, offsets);
		Assert.Equal("(0.5, 0.5)", slow.renderer.material.mainTextureScale.ToString());
	}

	[Fact]
	public void ZeroZedFlattensZ()
	{
		GameObject go = new GameObject("flat");
		go.transform.position = new Vector3(1, 2, 5);
		go.AddComponent<ZeroZed>();
		EngineHost.Step();
		// One frame sets z to 0 and keeps x and y.
		Assert.Equal("(1.0, 2.0, 0.0)", go.transform.position.ToString());
	}

	[Fact]
	public void PointTextGrowsDriftsShrinksAndGoesAfter3Seconds()
	{
		GameObject enemies = new GameObject("enemies");
		enemies.AddComponent<Enemies>();
		PointText text = PointText.Create(new Vector3(1, 2, 0), "+50");
		Transform t = text.transform;
		// The text is parented under the Enemies object and placed at z -8.1, starting at scale 0.
		Assert.Same(enemies.transform, t.parent);
		Assert.Equal(-8.1f, t.position.z);
		Assert.Equal("+50", text.GetComponent<IF_Text>().text);
		Assert.Equal(0f, t.localScale.x);
		EngineHost.Step(0.1f);
		float small = t.localScale.x;
		EngineHost.Step(0.1f);
		Assert.True(0 < small && small < t.localScale.x);
		EngineHost.Step(0.2f);
		// Scale reaches 0.4 after 0.4 s.
		Assert.Equal(0.4f, t.localScale.x, 5);
		Vector3 at = t.position;
		EngineHost.Step(0.2f);
		// Every 0.2 s the text moves 0.04 up and 0.008 right.
		Assert.Equal(at.y + 0.04f, t.position.y, 5);
		Assert.Equal(at.x + 0.008f, t.position.x, 5);
		// After 2.95 s it has shrunk but still exists. The next 0.1 s passes 3 s, and Unity's null
		// check reports it destroyed.
		EngineHost.Step(2.35f);
		Assert.InRange(t.localScale.x, 0.01f, 0.3f);
		Assert.False(text == null);
		EngineHost.Step(0.1f);
		Assert.True(text == null);
	}

	static RetinaResource Retina()
	{
		RetinaResource retina = new GameObject("retina").AddComponent<RetinaResource>();
		retina.list = new RetinaResourceItem[8];
		for (int i = 0; i < 8; i++) {
			// Each item names an sd and an hd texture; the fonts have sd, hd and asia names.
			retina.list[i] = new RetinaResourceItem { mat = new Material(), textureNames = new[] { "tex" + i + "_sd", "tex" + i + "_hd" } };
		}
		retina.fontMaterials = new[] { new Material(), new Material() };
		retina.fontTextureNames = new[] { "font_sd", "font_hd", "font_asia" };
		return retina;
	}

	[Theory]
	[InlineData(2048, 1536, false, "_hd", "font_hd")]
	[InlineData(1024, 768, false, "_sd", "font_sd")]
	[InlineData(1024, 768, true, "_sd", "font_asia")]
	public void RetinaResourceFillsEmptyTexturesByScreenSizeAndClears(int width, int height, bool asia, string suffix, string font)
	{
		EngineHost.SetScreen(width, height);
		InterfaceAPvDZ.isAsia = asia;
		RetinaResource retina = Retina();
		retina.list[3].mat.mainTexture = Resources.Load("kept") as Texture;
		// 2048x1536 picks _hd and 1024x768 picks _sd. isAsia swaps only font material 0 to
		// font_asia. A texture already set, like list[3]'s, is kept. Item 7 gets scale (1, 0.75)
		// while item 6 keeps y 1.
		retina.Init();
		Assert.Equal("tex0" + suffix, retina.list[0].mat.mainTexture.name);
		Assert.Equal("kept", retina.list[3].mat.mainTexture.name);
		Assert.Equal("font" + suffix, retina.fontMaterials[1].mainTexture.name);
		Assert.Equal(font, retina.fontMaterials[0].mainTexture.name);
		Assert.Equal(new[] { 1f, 0.75f }, new[] { retina.list[7].mat.mainTextureScale.x, retina.list[7].mat.mainTextureScale.y });
		Assert.Equal(1f, retina.list[6].mat.mainTextureScale.y);
		// Clear empties every item and font texture.
		retina.Clear();
		Assert.All(retina.list, item => Assert.Null(item.mat.mainTexture));
		Assert.Null(retina.fontMaterials[0].mainTexture);
		Assert.Null(retina.fontMaterials[1].mainTexture);
	}

	[Fact]
	public void TestFPSSwitchesTheActiveObjectOnATouchBegan()
	{
		GameObject a = new GameObject("a");
		GameObject b = new GameObject("b");
		GameObject host = new GameObject("fps");
		host.SetActive(false);
		host.AddComponent<TestFPS>().g = new[] { a, b };
		host.SetActive(true);
		Assert.True(a.activeSelf && !b.activeSelf);
		// A Moved touch changes nothing. After a Began touch and two frames, a is off and b is on.
		EngineHost.SetTouches(new Touch { phase = TouchPhase.Moved });
		EngineHost.Step();
		Assert.True(a.activeSelf && !b.activeSelf);
		EngineHost.SetTouches(new Touch { phase = TouchPhase.Began });
		EngineHost.Step();
		EngineHost.Step();
		Assert.True(!a.activeSelf && b.activeSelf);
	}

	[Fact]
	public void TestLogsTheSegmentsIntersectionsWithTheBox()
	{
		new GameObject("test").AddComponent<Test>();
		// Two frames log the two intersection points, (2,3) and (3,3).
		EngineHost.Step();
		EngineHost.Step();
		Assert.Equal(new[] { "(2.0, 3.0)", "(3.0, 3.0)" }, EngineHost.log);
	}

	[Fact]
	public void Test_1LogsHelloThenTheFrameTime()
	{
		new GameObject("test").AddComponent<Test_1>();
		// The first frame logs "Hello, world!" and the frame time, and each later frame logs its
		// own time.
		EngineHost.Step(0.25f);
		EngineHost.Step(0.5f);
		Assert.Equal(new[] { "Hello, world!", 0.25f.ToString(), 0.5f.ToString() }, EngineHost.log);
	}
}
