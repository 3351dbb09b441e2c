/*
 * Checks short-lived battle effects and world decorations by running the scene for set times and
 * then reading alpha, transforms and renderer settings.
 */
using UnityEngine;
using Xunit;

public class EfeitosTeste
{
    // aparece, some e e destruido no seu tempo
    static void Vida(GameObject efeito, float aceso, float apagando, float fim)
    {
        var cor = efeito.GetComponent<SpriteRenderer>();
        Cena.Rodar(aceso);
        float cheio = cor.color.a;
        Assert.True(cheio > .8f);
        // The times are counted from when the effect appears, so only the difference is run; alpha
        // must fall more than .1 below its full value.
        Cena.Rodar(apagando - aceso);
        Assert.True(cor.color.a < cheio - .1f);
        Assert.True(efeito);
        // Running .1 s past the end, then relying on Unity treating a destroyed object as false.
        Cena.Rodar(fim - apagando + .1f);
        Assert.False(efeito);
    }

    [Fact]
    public void AtaqueEBolaTemTempoDeVida()
    {
        var b = Cena.Lutar();
        Cena.Escolher(3);
        Cena.Esperar(() => GameObject.Find("bola"));
        Vida(GameObject.Find("bola"), .5f, 1.4f, 2);
        // o ataque dura 4 s a velocidade 4, 2 s a 8
        b = Cena.Lutar();
        b.i.vel = 8;
        Cena.Lancar();
        Cena.Esperar(() => GameObject.Find("ataque"));
        Vida(GameObject.Find("ataque"), .3f, 1.8f, 2);
    }

    [Fact]
    public void GiraOlhaERola()
    {
        // With the player at (12, 0), one second must turn giro to 90 degrees and shift the fundo
        // texture offset by 1.
        Cena.Abrir("mundo", s => s.localPlayer = new Vector3(12, 0));
        Cena.Rodar(1);
        Assert.Equal(90, GameObject.Find("giro").transform.eulerAngles.z, 3);
        Assert.Equal("(22.62, 90.00, 0.00)", GameObject.Find("olhaPlayer").transform.eulerAngles.ToString());
        // so em y, para cam2 em (15, 3, -10)
        Assert.Equal("(0.00, 123.69, 0.00)", GameObject.Find("olhaCamera").transform.eulerAngles.ToString());
        Assert.Equal(1, GameObject.Find("fundo").GetComponent<Renderer>().materials[0].GetTextureOffset("_MainTex").x, 3);
        var rastro = GameObject.Find("Player").GetComponent<TrailRenderer>();
        Assert.Equal("Player", rastro.sortingLayerName);
        Assert.Equal(10, rastro.sortingOrder);
    }
}
