/*
 * Opens the world scene, mostly with a preset localPlayer start, and checks walking, sliding, the
 * saved scene index and position, active cameras, camera follow, the campfire, the stone order,
 * random encounters and the debug calls. In the encounter cases Cena.Semear is set up before the
 * scene opens.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MundoTeste
{
    [Fact]
    public void AndaViraESenta()
    {
        Cena.Abrir("mundo");
        var p = Cena.Achar<Player>("Player");
        Cena.Rodar(1, KeyCode.D);
        Assert.Equal(5, p.transform.position.x, 3);
        Assert.True(p.run);
        // o primeiro quadro com A ainda anda para a direita e so entao vira
        Cena.Rodar(.5f, KeyCode.A);
        Assert.Equal(3, p.transform.position.x, 3);
        Assert.Equal(180, p.transform.eulerAngles.y);
        // Holding A and D together stops movement and makes the player sit.
        Cena.Rodar(.5f, KeyCode.A, KeyCode.D);
        Assert.Equal(3, p.transform.position.x, 3);
        Assert.True(p.sentado);
        Assert.False(p.run);
    }

    [Fact]
    public void DeslizaSoNoSlider()
    {
        Cena.Abrir("mundo", s => s.localPlayer = new Vector3(43, 0));
        var p = Cena.Achar<Player>("Player");
        Cena.Rodar(.2f, KeyCode.D);
        Assert.True(p.deslise);
        // Another second of D carries the player on and deslise is false again, so sliding depends
        // on where the player is.
        Cena.Rodar(1, KeyCode.D);
        Assert.False(p.deslise);
    }

    [Fact]
    public void SalvaLocalEMostraCameraDaCena()
    {
        var s = Cena.Abrir("mundo", s => s.localPlayer = new Vector3(19.5f, 0));
        Cena.Rodar(.1f);
        Assert.Equal(new[] { "cam2" }, Jogo.cameras.Where(c => c.activeSelf).Select(c => c.name));
        Cena.Rodar(1, KeyCode.D);
        Assert.Equal(3, s.cena);
        // A range is checked because of frame timing; from 19.5, one second of walking lands near
        // 24.5.
        Assert.InRange(s.localPlayer.x, 24, 24.5f);
        GameObject.Find("Player").transform.position = new Vector3(45, 0);
        Cena.Rodar(.1f);
        Assert.Equal(5, s.cena);
        Assert.Equal(new[] { "cam5a", "cam5b" }, Jogo.cameras.Where(c => c.activeSelf).Select(c => c.name));
        Application.LoadLevel("mundo");
        Cena.Rodar(.1f);
        Assert.Equal(s.localPlayer.x, GameObject.Find("Player").transform.position.x);
    }

    [Fact]
    public void CameraSegueOPlayer()
    {
        Cena.Abrir("mundo", s => s.localPlayer = new Vector3(10, 1));
        Engine.Frame(Jogo.Passo);
        // de (0, 3) um quarto do caminho ate (10, 1 + altura)
        var camera = GameObject.Find("Main Camera").transform.position;
        // 2.5 is a quarter of 10; for y, 3.25 = 3 + (1 + altura - 3) / 4, so the height offset
        // works out to 3.
        Assert.Equal(2.5f, camera.x, 3);
        Assert.Equal(3.25f, camera.y, 3);
    }

    [Fact]
    public void FogueiraMostraSoComPlayerSentado()
    {
        Cena.Abrir("mundo", s => s.localPlayer = new Vector3(5, 0));
        Cena.Rodar(.2f, KeyCode.A, KeyCode.D);
        Assert.True(Jogo.fogueira.activeSelf);
        // After .1 s with no keys the campfire is hidden again.
        Cena.Rodar(.1f);
        Assert.False(Jogo.fogueira.activeSelf);
    }

    [Fact]
    public void PedrasEmOrdemLiberamOChefe()
    {
        var s = Cena.Abrir("mundo", s => s.localPlayer = new Vector3(35, 0));
        Cena.Rodar(.2f);
        Assert.Equal(0, s.pedra);
        Assert.True(Cena.Achar<Pedra>("pedra0").ativar.activeSelf);
        Assert.False(Cena.Achar<Pedra>("pedra1").ativar.activeSelf);
        // The player is moved to each x in turn and run for .2 s; final must stay hidden until
        // after the last one, and only then is pedra 5 and boss set.
        foreach (var x in new float[] { 15, 35, 55, 70, 85 })
        {
            Assert.False(Jogo.final.activeSelf);
            GameObject.Find("Player").transform.position = new Vector3(x, 0);
            Cena.Rodar(.2f);
        }
        Assert.Equal(5, s.pedra);
        Assert.True(s.boss);
        Assert.True(Jogo.final.activeSelf);
    }

    [Fact]
    public void EncontroSoNoMundoComDois()
    {
        var saida = new StringWriter();
        var antes = Console.Out;
        // Console output is captured to see whether an encounter was called, and finally puts the
        // old writer back even when an assert fails.
        Console.SetOut(saida);
        try
        {
            Cena.Semear(() => UnityEngine.Random.Range(1, 7) != 2);
            Cena.Abrir("mundo");
            Cena.Rodar(19.9f);
            // Nothing is printed before 20 s; by 24.9 s the call is printed, yet with a draw other
            // than 2 the level stays mundo.
            Assert.Equal("", saida.ToString());
            Cena.Rodar(5);
            Assert.StartsWith("chamou batalha", saida.ToString());
            Assert.Equal("mundo", Application.loadedLevelName);
            Cena.Semear(() => UnityEngine.Random.Range(1, 7) == 2);
            Cena.Abrir("mundo");
            Cena.Rodar(20.1f);
            Assert.Equal("batalha", Application.loadedLevelName);
            // na batalha o inimigo sorteia antes
            Cena.Semear(() => UnityEngine.Random.Range(1, 4) > 0 && UnityEngine.Random.Range(1, 7) == 2);
            Cena.Abrir("batalha");
            Engine.Frame(Jogo.Passo);
            // Output from the first frame is cleared, so only the 20 s mark counts: exactly one
            // line, with the battle still loaded.
            saida.GetStringBuilder().Clear();
            Cena.Rodar(20.1f);
            Assert.Equal("chamou batalha" + Environment.NewLine, saida.ToString());
            Assert.Equal("batalha", Application.loadedLevelName);
        }
        finally { Console.SetOut(antes); }
    }

    [Fact]
    public void DebugCancelaEChamaCenas()
    {
        // sem o cancelamento o primeiro sorteio daria 2
        Cena.Semear(() => UnityEngine.Random.Range(1, 7) == 2);
        Cena.Abrir("mundo");
        var debug = Cena.Achar<Debug>("Save");
        debug.cancelaInvoke();
        // 30 s is well past the 20 s encounter time, so staying in mundo shows the call was
        // cancelled.
        Cena.Rodar(30);
        Assert.Equal("mundo", Application.loadedLevelName);
        debug.chamarBatalha();
        Engine.Frame(Jogo.Passo);
        Assert.Equal("batalha", Application.loadedLevelName);
        debug.chamarMundo();
        Engine.Frame(Jogo.Passo);
        Assert.Equal("mundo", Application.loadedLevelName);
    }
}
