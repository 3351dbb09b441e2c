/*
 * Each test builds the battle scene through the Cena helpers and drives it with held keys frame by
 * frame. It then asserts on the Batalha fields and objects. Where a random draw decides the
 * outcome, Cena.Semear first picks a seed whose draws give the case under test.
 */
using UnityEngine;
using Xunit;

public class BatalhaTeste
{
    [Fact]
    public void AberturaIniciativaEMenu()
    {
        Cena.Abrir("batalha");
        // With 0.05 s frames, the battle is still in its opening at 2.9 s with the menu hidden; at
        // 3.1 s the turn and menu belong to the player.
        Cena.Rodar(2.9f);
        var b = Cena.Achar<Batalha>("Batalha");
        Assert.True(b.primeiro);
        Assert.False(b.canvasMagia.activeSelf);
        Cena.Rodar(.2f);
        Assert.True(b.turnoPlayer);
        Assert.True(b.canvasMagia.activeSelf);
        var itens = new[] { b.s1, b.s2, b.s3, b.s4 };
        // Each A press moves the selection one step and wraps from 4 back to 1, and only the
        // matching item is shown.
        foreach (var magia in new[] { 2, 3, 4, 1, 2 })
        {
            Cena.Tecla(KeyCode.A);
            Assert.Equal(magia, b.magiaSelecionada);
            for (int n = 0; n < 4; n++) { Assert.Equal(n + 1 == magia, itens[n].activeSelf); }
        }
        Cena.Tecla(KeyCode.D);
        Assert.True(b.magiaAtivada2);
        Assert.False(b.magiaAtivada1);
        // empate fica com o inimigo, que ataca depois dos 2 s de preparo
        b = Cena.Lutar(s => s.iniciativa = 1);
        Assert.False(b.turnoPlayer);
        Cena.Esperar(() => b.atacou, 2.5f);
    }

    [Fact]
    public void Magia1AcertoNoCentroMultiplica()
    {
        var b = Cena.Lutar();
        Cena.Escolher(1);
        Cena.Esperar(() => b.sliderM1.value >= .4f);
        Engine.Frame(Jogo.Passo, KeyCode.A);
        Assert.True(b.magiaAtivada1);
        Assert.Equal(1.333f, b.multiplicadorSlider, 3);
        Cena.Esperar(() => b.sliderM1.value >= .6f);
        Engine.Frame(Jogo.Passo, KeyCode.A);
        Assert.False(b.magiaAtivada1);
        Assert.False(b.turnoPlayer);
        // The spell did twice the 1.333 multiplier in damage: 10 - 2.666 leaves 7.334.
        Assert.Equal(10 - 2 * 1.333f, b.i.hp, 3);
    }

    [Theory]
    [InlineData(20, .5f)]
    [InlineData(21, 1)]
    [InlineData(25, 1.5f)]
    [InlineData(35, 2)]
    public void Magia2CliquesDecidemODano(int cliques, float vezes)
    {
        var b = Cena.Lutar();
        Cena.Escolher(2);
        // Damage waits for the spell to end. The rows map click counts to multipliers: 25 clicks
        // gives 1.5, so hp ends at 10 - 3 = 7.
        for (int n = 0; n < cliques; n++) { Cena.Tecla(KeyCode.A); }
        Assert.Equal(10, b.i.hp);
        Cena.Esperar(() => !b.magiaAtivada2);
        Assert.Equal(10 - 2 * vezes, b.i.hp, 3);
    }

    [Fact]
    public void Magia3AcertaAsBolasEErraNaRaiaVazia()
    {
        // as duas primeiras bolas saem em raias diferentes
        Cena.Semear(() => UnityEngine.Random.Range(1, 4) > 0 && UnityEngine.Random.Range(1, 3) != UnityEngine.Random.Range(1, 3));
        var b = Cena.Lutar();
        Cena.Escolher(3);
        Magia3Alvo[] alvos = { b.a1.GetComponent<Magia3Alvo>(), b.a2.GetComponent<Magia3Alvo>() };
        KeyCode[] teclas = { KeyCode.A, KeyCode.D };
        int raia = 0;
        for (int acertos = 1; acertos <= 2; acertos++)
        {
            Cena.Esperar(() => alvos[0].ativo || alvos[1].ativo);
            raia = alvos[0].ativo ? 0 : 1;
            var bola = alvos[raia].bola;
            Cena.Tecla(teclas[raia]);
            Assert.Equal(acertos, b.acertos3);
            // False here means the ball was destroyed, because the implicit bool is false for
            // destroyed objects.
            Assert.False(bola);
        }
        Assert.True(b.magiaAtivada3);
        // a bola destruida saiu da area: apertar de novo na mesma raia erra
        Cena.Tecla(teclas[raia]);
        Assert.False(b.magiaAtivada3);
        Assert.Equal(9, b.i.hp);
    }

    [Theory]
    [InlineData(0, .5f)]
    [InlineData(15, 1)]
    [InlineData(21, 1.5f)]
    [InlineData(24, 2)]
    [InlineData(27, 2.5f)]
    public void Magia3TerminaQuandoABolaChegaEmErrou(int acertos, float vezes)
    {
        var b = Cena.Lutar();
        Cena.Escolher(3);
        // The hit count is set directly and the ball is left to reach errou. For example, 21 hits
        // gives 1.5, so hp is 7.
        b.acertos3 = acertos;
        Cena.Rodar(3);
        Assert.False(b.magiaAtivada3);
        Assert.Equal(10 - 2 * vezes, b.i.hp, 3);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void Magia4FogeComCinco(bool cinco)
    {
        // o inimigo sorteia uma vez; depois a fuga sorteia a cada quadro e vale o quadro dos 3 s
        int quadros = 0;
        // The frame count comes from adding Passo in float until 3, so it follows float rounding
        // rather than 3 / 0.05.
        for (float t = 0; t < 3; t += Jogo.Passo) { quadros++; }
        Cena.Semear(() =>
        {
            // This discards the enemy's single draw, then keeps the last of one 1-to-5 draw per
            // frame, since the upper bound is excluded.
            UnityEngine.Random.Range(1, 4);
            int r = 0;
            for (int n = 0; n < quadros; n++) { r = UnityEngine.Random.Range(1, 6); }
            return (r == 5) == cinco;
        });
        var b = Cena.Lutar();
        Cena.Escolher(4);
        Cena.Rodar(3);
        // A five sends the game back to mundo; any other draw keeps the battle and hands the turn
        // to the enemy.
        Assert.Equal(cinco ? "mundo" : "batalha", Application.loadedLevelName);
        if (!cinco) { Assert.False(b.turnoPlayer); }
    }
}
