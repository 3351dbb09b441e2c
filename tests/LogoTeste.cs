/*
 * The logo must still be loaded after 98 frames and give way to the world within four more; tests
 * share static engine state, so xUnit runs them one at a time.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LogoTeste
{
    [Fact]
    public void MundoCarregaDepoisDeCincoSegundos()
    {
        Jogo.Registrar();
        Engine.Start("logo");
        for (int n = 0; n < 98; n++) { Engine.Frame(Jogo.Passo); }
        Assert.Equal("logo", Application.loadedLevelName);
        for (int n = 0; n < 4; n++) { Engine.Frame(Jogo.Passo); }
        Assert.Equal("mundo", Application.loadedLevelName);
    }
}
