/*
 * Drives the example host through Play, one fresh start per test, and checks the scripts by what
 * they print, by what Engine.Drawn records of their debug drawing, and by the state they leave in
 * components and static fields. Each test builds a Play, sends commands such as "load", "wait" and
 * "click Object Method", then reads the log or finds objects by name. Tests run one at a time,
 * since Play resets shared static state and redirects Console.Out.
 */
using System.Linq;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class ScriptTests
{
    [Fact]
    public void AdsManagerShowsEachKindOfAdAndAllAdsOncePerStart()
    {
        using var play = new Play();
        play.Do("wait 0.1");
        Assert.Contains("StartApp: splash", play.Log);
        Assert.Contains("StartApp: ad loaded", play.Log);
        Assert.True(admob.Admob.Instance().isRewardedVideoReady() && Advertisement.IsReady());
        play.Do("click AdsManager Medium");
        // The order matters: Medium first removes the existing banner, then places a medium
        // rectangle at the top left.
        Assert.EndsWith("AdMob: remove banner defaultBanner\nAdMob: banner defaultBanner MediumRectangle TOP_LEFT", play.Log.TrimEnd());
        play.Do("click AdsManager RemoveMedium");
        Assert.EndsWith("AdMob: remove banner defaultBanner", play.Log.TrimEnd());
        play.Do("click AdsManager Banner");
        Assert.EndsWith("AdMob: banner defaultBanner Banner BOTTOM_LEFT", play.Log.TrimEnd());
        play.Do("click AdsManager AdmobButton");
        // Without a loaded interstitial the click prints nothing; loading one on the AdMob
        // instance makes the next click show it.
        Assert.DoesNotContain("AdMob: interstitial", play.Log);
        admob.Admob.Instance().loadInterstitial();
        play.Do("click AdsManager AdmobButton");
        Assert.Contains("AdMob: interstitial", play.Log);
        Assert.True(admob.Admob.Instance().isInterstitialReady());
        play.Do("click AdsManager ShowRewardedAd1");
        Assert.Contains("Unity Ads: rewardedVideo Finished\nThe ad was successfully shown.", play.Log);
        play.Do("click AdsManager AllAds");
        // The first AllAds sets AdOnce; the second, after Unity Ads is readied again, uses that ad
        // and clears AdOnce; the third leaves the newly readied ad unshown.
        Assert.True(AdsManager.AdOnce);
        Advertisement.Initialize("test");
        play.Do("click AdsManager AllAds");
        Assert.False(AdsManager.AdOnce || Advertisement.IsReady());
        Advertisement.Initialize("test");
        play.Do("click AdsManager AllAds");
        Assert.True(Advertisement.IsReady());
        play.Do("click AdsManager HeyzapButton", "click AdsManager ShowRewardedAd2");
        Assert.Contains("Heyzap: interstitial", play.Log);
        Assert.Contains("AdMob: rewarded video", play.Log);
    }

    [Fact]
    public void HeyyyyShowsAtMostOneHeyzapAdPerStart()
    {
        using var play = new Play();
        play.Do("wait 0.1");
        Assert.True(heyyyy.AdOnce && HZInterstitialAd.IsAvailable());
        play.Do("click heyyyy HeyzapButton");
        Assert.Contains("Heyzap: interstitial", play.Log);
        // Once AdOnce is cleared, a further click shows nothing, so the interstitial stays
        // available.
        Assert.False(heyyyy.AdOnce);
        play.Do("click heyyyy HeyzapButton");
        Assert.True(HZInterstitialAd.IsAvailable());
    }

    [Fact]
    public void AutoLODAddsTwoCoarserLevelsWithAndWithoutTheCoroutine()
    {
        using var play = new Play();
        play.Do("load 1", "wait 0.1");
        foreach (var name in new[] { "Grid", "GridCoroutine" })
        {
            var lods = Play.Get<LODGroup>(name).GetLODs();
            // Three levels: the original mesh plus the two coarser ones, each with its own
            // transition height.
            Assert.Equal(new[] { 0.05f, 0.02f, 0.007f }, lods.Select(l => l.screenRelativeTransitionHeight));
            var meshes = lods.Select(l => l.renderers.Single().GetComponent<MeshFilter>().sharedMesh).ToList();
            // The grid ends with two children, as many as the added levels.
            Assert.Equal(2, Play.Find(name).transform.childCount);
            // A 12 by 12 vertex grid gives 144 vertices and 11 × 11 quads of two triangles, 242
            // triangles of three indices.
            Assert.Equal((144, 242 * 3), (meshes[0].vertices.Length, meshes[0].triangles.Length));
            Assert.True(meshes[1].triangles.Length < meshes[0].triangles.Length);
            Assert.True(meshes[2].triangles.Length < meshes[1].triangles.Length);
            foreach (var mesh in meshes.Skip(1))
            {
                var v = mesh.vertices;
                var t = mesh.triangles;
                Assert.NotEmpty(t);
                // Every index must point into the vertex array of its own mesh.
                Assert.All(t, i => Assert.InRange(i, 0, v.Length - 1));
                for (int i = 0; i < t.Length; i += 3)
                {
                    // This is the y part of the cross product, so zero means the triangle is flat
                    // or collinear when seen on the XZ plane.
                    Vector3 p = v[t[i + 1]] - v[t[i]], q = v[t[i + 2]] - v[t[i]];
                    Assert.NotEqual(0f, p.z * q.x - p.x * q.z);
                }
            }
        }
    }

    [Fact]
    public void AIWayPointsReversesTheRouteAndDrawsItsLoop()
    {
        using var play = new Play();
        play.Do("load 1", "wait 0.1");
        var points = Play.Get<AIWayPoints>("Route").waypoints;
        // The route holds the waypoints in reverse of their numbering.
        Assert.Equal(new[] { "Waypoint4", "Waypoint3", "Waypoint2", "Waypoint1" }, points.Select(p => p.gameObject.name));
        var spheres = Engine.Drawn.Where(d => d.kind == "Sphere").Select(d => d.from.ToString());
        // One sphere per waypoint, drawn in route order.
        Assert.Equal(points.Select(p => p.position.ToString()), spheres);
        var lines = Engine.Drawn.Where(d => d.kind == "Line").Select(d => d.from + " " + d.to).ToList();
        // The modulo joins the fourth point back to the first, closing the loop.
        for (int i = 0; i < 4; i++)
            Assert.Contains(points[i].position + " " + points[(i + 1) % 4].position, lines);
    }

    [Fact]
    public void LkjsfdfDrawsAThousandUnitRayForwardEveryFrame()
    {
        using var play = new Play();
        play.Do("load 1", "wait 0.02");
        var cam = Play.Find("Cam").transform.position;
        var ray = Assert.Single(Engine.Drawn, d => d.kind == "Ray");
        // Only z of the end is checked: the ray runs 1000 units along +z from the camera.
        Assert.Equal((cam.x, cam.y, cam.z, cam.z + 1000), (ray.from.x, ray.from.y, ray.from.z, ray.to.z));
        Assert.Equal(Color.green.ToString(), ray.color.ToString());
        // After another frame there is still one ray, so rays do not pile up across frames.
        play.Do("wait 0.02");
        Assert.Single(Engine.Drawn, d => d.kind == "Ray");
    }

    [Fact]
    public void LoadToMainShowsItsScreenAndLoadsSceneOneWithTheSlider()
    {
        using var play = new Play();
        play.Do("load 3", "wait 0.02");
        Assert.True(Play.Active("LoadingScreen"));
        var values = new System.Collections.Generic.List<float>();
        // Samples the slider every 0.02 s until scene 1 loads; the cap of 200 ends the loop if it
        // never does.
        while (Application.loadedLevel == 3 && values.Count < 200)
        {
            values.Add(Play.Get<Slider>("sliderBar").value);
            play.Do("wait 0.02");
        }
        Assert.Equal(1, Application.loadedLevel);
        // 150 to 160 samples at 0.02 s is about 3 to 3.2 seconds of loading.
        Assert.InRange(values.Count, 150, 160);
        Assert.Equal(new[] { 0f, 0.25f, 0.5f, 0.75f }, values.Skip(values.Count - 4));
    }
}
