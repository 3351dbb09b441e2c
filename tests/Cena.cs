using System;
using UnityEngine;

/// <summary>Loads the example's scenes and runs frames as the console host does.</summary>
static class Cena
{
    // o logo cria o Save; antes deixa mudar o Save antes da cena carregar
    public static Save Abrir(string nome, Action<Save> antes = null)
    {
        Jogo.Registrar();
        Engine.Start("logo");
        Engine.Frame(0);
        var s = Achar<Save>("Save");
        antes?.Invoke(s);
        Application.LoadLevel(nome);
        Engine.Frame(0);
        return s;
    }

    // a batalha depois dos 3 s de abertura
    public static Batalha Lutar(Action<Save> antes = null)
    {
        Abrir("batalha", antes);
        Rodar(3.1f);
        return Achar<Batalha>("Batalha");
    }

    public static void Rodar(float segundos, params KeyCode[] teclas)
    {
        for (int n = (int)Math.Round(segundos / Jogo.Passo); n > 0; n--) { Engine.Frame(Jogo.Passo, teclas); }
    }

    // aperta e solta
    public static void Tecla(KeyCode tecla)
    {
        Engine.Frame(Jogo.Passo, tecla);
        Engine.Frame(Jogo.Passo);
    }

    public static void Escolher(int magia)
    {
        for (int n = 1; n < magia; n++) { Tecla(KeyCode.A); }
        Tecla(KeyCode.D);
    }

    // magia 1 solta fora do centro: dano de um ataque e a vez passa ao inimigo
    public static void Lancar()
    {
        Engine.Frame(Jogo.Passo, KeyCode.D);
        Engine.Frame(Jogo.Passo, KeyCode.A);
    }

    // espera o quadro em que a condicao vale, no maximo segundos
    public static void Esperar(Func<bool> condicao, float segundos = 10)
    {
        for (float t = 0; !condicao(); t += Jogo.Passo)
        {
            if (t > segundos) { throw new TimeoutException(); }
            Engine.Frame(Jogo.Passo);
        }
    }

    // semeia com a primeira semente cujos sorteios fazem o teste valer
    public static void Semear(Func<bool> sorteios)
    {
        int s = 0;
        for (UnityEngine.Random.InitState(s); !sorteios(); UnityEngine.Random.InitState(++s)) { }
        UnityEngine.Random.InitState(s);
    }

    public static T Achar<T>(string nome) => GameObject.Find(nome).GetComponent<T>();
}
