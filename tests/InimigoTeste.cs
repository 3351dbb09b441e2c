/*
 * Starts fights with Cena.Lutar and Cena.Lancar, then runs time or presses keys to check blocking,
 * death, victory and defeat screens, the boss setup, the health bar and the camera. Bloquear
 * returns a fight whose attack was just blocked, and two tests carry on from that state.
 */
using UnityEngine;
using Xunit;

public class InimigoTeste
{
    // o ataque voa 2 s depois da magia; A enquanto ele esta na defesa bloqueia
    static Batalha Bloquear()
    {
        var b = Cena.Lutar();
        Cena.Lancar();
        // 1.9 s is just short of the 2 s flight start and 2.1 s just past it, which pins the
        // attack's spawn between them.
        Cena.Rodar(1.9f);
        Assert.Null(GameObject.Find("ataque"));
        Cena.Rodar(.2f);
        var ataque = GameObject.Find("ataque");
        Assert.NotNull(ataque);
        Cena.Esperar(() => b.defesa.GetComponent<Defesa>().defesa);
        // A is pressed for one frame only once the Defesa flag is set, and one more frame without
        // keys runs before checking that the attack is gone.
        Engine.Frame(Jogo.Passo, KeyCode.A);
        Engine.Frame(Jogo.Passo);
        Assert.False(ataque);
        return b;
    }

    [Fact]
    public void DefesaBloqueiaEDevolveOTurno()
    {
        var b = Bloquear();
        // com a defesa oculta, A de novo nao conta
        Cena.Tecla(KeyCode.A);
        Cena.Rodar(2);
        Assert.True(b.turnoPlayer);
        Assert.False(b.p.morto);
        // a defesa esqueceu o ataque destruido: no turno seguinte A antes da hora mata
        Cena.Lancar();
        Cena.Rodar(2.1f);
        Cena.Tecla(KeyCode.A);
        Assert.True(b.p.morto);
    }

    [Fact]
    public void AnimacaoLimpaOFlagNoFimDoClipe()
    {
        var b = Bloquear();
        Assert.True(b.animD);
        Cena.Rodar(1);
        Assert.False(b.animD);
    }

    [Fact]
    public void SemDefesaOPlayerMorre()
    {
        var b = Cena.Lutar();
        Cena.Lancar();
        Cena.Rodar(2.1f);
        Cena.Tecla(KeyCode.A);
        Assert.True(b.p.morto);
        b = Cena.Lutar();
        Cena.Lancar();
        // With no key at all, 5 s is enough for the attack to kill the player.
        Cena.Rodar(5);
        Assert.True(b.p.morto);
    }

    [Fact]
    public void VitoriaEDerrotaVoltamAoMundo()
    {
        var b = Cena.Lutar();
        b.i.hp = 1;
        Cena.Lancar();
        Assert.True(b.vitoria.activeSelf);
        Cena.Tecla(KeyCode.D);
        Assert.Equal("mundo", Application.loadedLevelName);
        b = Cena.Lutar();
        Cena.Lancar();
        Cena.Rodar(5);
        Assert.True(b.derrota.activeSelf);
        // After the defeat, localPlayer is already set to (0, -1.38, 0) before D is pressed.
        Assert.Equal(new Vector3(0, -1.38f, 0), b.s.localPlayer);
        Cena.Tecla(KeyCode.D);
        Assert.Equal("mundo", Application.loadedLevelName);
    }

    [Fact]
    public void ChefeComTodasAsPedras()
    {
        var b = Cena.Lutar(s => s.pedra = 5);
        Assert.Equal(2, b.i.i);
        Assert.Equal(1000, b.i.hp);
        Assert.Equal(10, b.i.vel);
        Assert.Equal(new Color(1, 0, 0, 1), b.i.GetComponent<SpriteRenderer>().color);
        Assert.Equal(1.5f, b.i.transform.localScale.x);
        // perder para o chefe acaba o jogo
        Cena.Lancar();
        Cena.Rodar(5);
        Cena.Tecla(KeyCode.D);
        Assert.Equal("gameOver", Application.loadedLevelName);
    }

    [Fact]
    public void BarraDeVidaSegueOHp()
    {
        var b = Cena.Lutar();
        Cena.Lancar();
        Engine.Frame(Jogo.Passo);
        Assert.Equal(8, b.i.filho.transform.localScale.x, 3);
        b.i.hp = 0;
        Engine.Frame(Jogo.Passo);
        Assert.True(b.i.filho);
        // A hp of 0 keeps filho, and only a negative hp removes it.
        b.i.hp = -1;
        Engine.Frame(Jogo.Passo);
        Assert.False(b.i.filho);
    }

    [Fact]
    public void CameraVaiParaQuemJoga()
    {
        var b = Cena.Lutar();
        var camera = GameObject.Find("Main Camera").transform;
        // The camera is put back at x 0 before each frame, so each reading shows one frame's move:
        // right before the cast, left after it.
        camera.position = new Vector3(0, 0, -10);
        Engine.Frame(Jogo.Passo);
        Assert.Equal(1.25f, camera.position.x, 3);
        Cena.Lancar();
        camera.position = new Vector3(0, 0, -10);
        Engine.Frame(Jogo.Passo);
        Assert.Equal(-1.25f, camera.position.x, 3);
    }
}
