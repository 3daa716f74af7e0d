// The scripts that no scene button reaches: screenshots, Tracing2D and SetSortingLayer.
using System.IO;
using UnityEngine;
using Xunit;

public class ScriptsTests : GameTest
{
    [Fact]
    public void ScreenshotsAreWrittenUnderTheDataFolder()
    {
        StartPlaying().GetComponent<Screenshot>().Take();
        Global.ScreenshotOnPC();
        // The first search covers only the top folder, where "Screenshot*.png" would also match a
        // ScreenshotOnPC file. Single passes only if the PC shot is written to a subfolder, which
        // the second, recursive search finds.
        Assert.Single(Directory.GetFiles(Application.persistentDataPath, "Screenshot*.png"));
        Assert.Single(Directory.GetFiles(Application.persistentDataPath, "ScreenshotOnPC*.png", SearchOption.AllDirectories));
    }

    [Fact]
    public void Tracing2DReachesItsTarget()
    {
        Tracing2D tracer = new GameObject("Tracer").AddComponent<Tracing2D>();
        tracer.m_moveSpeed = 2f;
        tracer.StartTracing(new Vector3(1f, 1f, 0f));
        // WaitUntil gives up after one second.
        WaitUntil(() => !tracer.IsTracing(), 1f);
        // Exact equality requires the tracer to land on the target, not just come close.
        Assert.Equal(new Vector3(1f, 1f, 0f), tracer.transform.position);
    }

    [Fact]
    public void SetSortingLayerSetsItsRenderersAndItsParticles()
    {
        StartPlaying();
        GameObject explode = FindObject("ExplodeEffect");
        Assert.Equal("Effect", explode.GetComponent<Renderer>().sortingLayerName);
        // The particle system is a child found by name. Its renderer must get the same sorting
        // layer as the parent.
        Renderer particles = explode.transform.Find("PS_Explode").renderer;
        Assert.Equal("Effect", particles.sortingLayerName);
        Assert.Equal(explode.GetComponent<SetSortingLayer>().m_sortingOrder, particles.sortingOrder);
    }
}
