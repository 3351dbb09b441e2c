// Console host: does the engine's part for this game on the Unity stand-in in stubs/. Scenes and
// prefabs are blank placeholders carrying the scripts and the inspector values they read.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Registers the scenes logo, mundo, batalha and gameOver and the prefabs ataque and bola, loads
/// logo and runs frames from lines of "KEYS SECONDS" on standard input.
/// </summary>
public static class Jogo
{
    public const float Passo = 0.05f;

    // objetos que ficam inativos e que o Find nao acha mais
    public static GameObject[] cameras;
    public static GameObject fogueira, final;

    public static void Registrar()
    {
        Engine.scenes["logo"] = CenaLogo;
        Engine.scenes["mundo"] = CenaMundo;
        Engine.scenes["batalha"] = CenaBatalha;
        Engine.scenes["gameOver"] = () => { };
        Engine.prefabs["ataque"] = () => Prefab<AtaqueInimigo>("ataque", 1);
        Engine.prefabs["bola"] = () => Prefab<Magia3>("bola", .5f);
    }

    static void CenaLogo()
    {
        //o Save sobrevive as cenas e leva o Debug com ele
        var save = Objeto("Save");
        save.AddComponent<Save>();
        save.AddComponent<Debug>();
        Objeto("logo").AddComponent<Logo>();
    }

    static void CenaMundo()
    {
        var player = Caixa("Player", "Player", 0, 0, 1, 6);
        player.AddComponent<Player>().vel = 5;
        player.AddComponent<Animator>();
        player.AddComponent<TrailRenderer>();
        player.AddComponent<fixTrail>();
        Objeto("Main Camera", 0, 3, -10).AddComponent<camera>();
        //uma camera por cena, cada zona "cam" com 10 de largura; a primeira e a ultima vao longe
        cameras = "1 2 3 4 5a 5b 6 7 8 9 10 11".Split(' ').Select(n => Objeto("cam" + n, 10 * int.Parse(n.TrimEnd('a', 'b')) - 5, 3, -10)).ToArray();
        foreach (var c in cameras) { c.tag = "MainCamera"; c.AddComponent<Camera>(); }
        Objeto("camControle").AddComponent<CamControle>();
        for (int k = 1; k <= 11; k++)
        {
            //abaixo das outras zonas, para a fogueira so tocar no player
            float a = k == 1 ? -1000 : 10 * k - 10, b = k == 11 ? 1000 : 10 * k;
            Caixa("cena" + k, "cam", (a + b) / 2, -4, b - a, 3).AddComponent<CenaId>().id = k;
        }
        Caixa("savePoint", "savePoint", 25, 0, 1, 4);
        Caixa("slider", "slider", 45, 0, 6, 4);
        fogueira = Objeto("indicadorFogueira", 5, 2);
        Caixa("fogueira", "Untagged", 5, 0, 2, 4).AddComponent<Fogueira>().ativar = fogueira;
        final = Objeto("final");
        float[] lugar = { 15, 35, 55, 70, 85 };
        for (int id = 0; id < 5; id++)
        {
            var pedra = Caixa("pedra" + id, "Untagged", lugar[id], 0, 1, 4).AddComponent<Pedra>();
            pedra.id = id;
            pedra.ativar = Objeto("indicadorPedra" + id, lugar[id], 2);
            pedra.canvasFinal = final;
        }
        Objeto("giro", 0, 5).AddComponent<RotateBehaviour>().RotationAmount = new Vector3(0, 0, 90);
        Objeto("olhaPlayer", 0, 5).AddComponent<LookAtBehaviour>().Target = player.transform;
        Objeto("olhaCamera", 0, 5).AddComponent<LookAtCameraBehaviour>();
        var fundo = Objeto("fundo");
        fundo.AddComponent<Renderer>().materials = new[] { new Material() };
        fundo.AddComponent<ScrollBehaviour>();
    }

    static void CenaBatalha()
    {
        var batalha = Objeto("Batalha").AddComponent<Batalha>();
        batalha.primeiro = true;
        batalha.animDefesa = Animado("animDefesa");
        batalha.animMagia = Animado("animMagia");
        batalha.animAura = Animado("animAura");
        batalha.animChargi = Animado("animChargi");
        //o ataque sai de localInimigo, anda em +x, passa pela defesa e chega no player
        Caixa("PlayerBatalha", "Untagged", 10, 0, 1, 1).AddComponent<PlayerBatalha>();
        var inimigo = Objeto("Inimigo", -2, 0);
        var i = inimigo.AddComponent<Inimigo>();
        i.hpMax = 10;
        i.filho = Objeto("barraVida", -2, 2);
        inimigo.AddComponent<Animator>();
        inimigo.AddComponent<SpriteRenderer>();
        Objeto("localInimigo");
        Caixa("defesa", "Untagged", 6, 0, 2, 1).AddComponent<Defesa>();
        Objeto("CamPlayer", 5, 0, -10);
        Objeto("CamInimigo", -5, 0, -10);
        Objeto("Main Camera", 5, 0, -10).AddComponent<CamLink>();
        foreach (var nome in new[] { "magia", "s1", "s2", "s3", "s4", "vitoria", "derrota", "M3" }) { Objeto(nome); }
        foreach (var nome in new[] { "SliderM1", "SliderT2", "SliderM2" }) { Objeto(nome).AddComponent<Slider>(); }
        //as bolas sobem de l1 e l2, passam por a1 e a2 e, se ninguem acertar, chegam em errou
        Objeto("l1", 30, 20);
        Objeto("l2", 32, 20);
        Caixa("a1", "Untagged", 30, 22, 1, .5f).AddComponent<Magia3Alvo>();
        Caixa("a2", "Untagged", 32, 22, 1, .5f).AddComponent<Magia3Alvo>();
        Caixa("errou", "Untagged", 31, 25, 4, 1).AddComponent<Magia3Alvo>().errou = true;
    }

    static GameObject Objeto(string nome, float x = 0, float y = 0, float z = 0)
    {
        var g = new GameObject(nome);
        g.transform.position = new Vector3(x, y, z);
        return g;
    }

    static GameObject Caixa(string nome, string tag, float x, float y, float largura, float altura)
    {
        var g = Objeto(nome, x, y);
        g.tag = tag;
        g.AddComponent<Collider2D>().size = new Vector2(largura, altura);
        return g;
    }

    //o Animacao no mesmo objeto recebe o fim de cada clipe
    static Animator Animado(string nome)
    {
        var g = Objeto(nome);
        g.AddComponent<Animacao>();
        return g.AddComponent<Animator>();
    }

    static GameObject Prefab<T>(string nome, float lado) where T : Component, new()
    {
        var g = Caixa(nome, nome, 0, 0, lado, lado);
        g.AddComponent<T>();
        g.AddComponent<SpriteRenderer>();
        return g;
    }

    /// <summary>One line of what a player would see of the current scene.</summary>
    public static string Estado()
    {
        string cena = Application.loadedLevelName;
        if (cena == "mundo")
        {
            var p = GameObject.Find("Player").GetComponent<Player>();
            var s = GameObject.Find("Save").GetComponent<Save>();
            string pose = p.deslise ? "deslizando" : p.sentado ? "sentado" : p.run ? "correndo" : "parado";
            string vistas = string.Join("+", cameras.Where(c => c.activeSelf).Select(c => c.name));
            return FormattableString.Invariant($"mundo x={p.transform.position.x:0.00} {pose} cena={s.cena} camera={vistas} pedra={s.pedra} boss={s.boss} fogueira={fogueira.activeSelf} final={final.activeSelf}");
        }
        var b = cena == "batalha" ? GameObject.Find("Batalha").GetComponent<Batalha>() : null;
        //antes do primeiro quadro da cena a batalha ainda nao achou seus objetos
        if (b == null || b.i == null) { return cena; }
        string turno = b.primeiro ? "inicio" : b.turnoPlayer ? "jogador" : "inimigo";
        int ativa = b.magiaAtivada1 ? 1 : b.magiaAtivada2 ? 2 : b.magiaAtivada3 ? 3 : b.magiaAtivada4 ? 4 : 0;
        string fim = b.vitoria.activeSelf ? " vitoria" : b.derrota.activeSelf ? " derrota" : "";
        return FormattableString.Invariant($"batalha turno={turno} selecionada={b.magiaSelecionada} magia={ativa} inimigo={b.i.i} hp={b.i.hp:0.##}/{b.i.hpMax} morto={b.p.morto}{fim}");
    }

    public static void Main(string[] args)
    {
        if (args.Length > 0) { UnityEngine.Random.InitState(int.Parse(args[0])); }
        Registrar();
        Engine.Start("logo");
        Console.WriteLine(Estado());
        string linha;
        while ((linha = Console.ReadLine()) != null)
        {
            var partes = linha.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (partes.Length != 2 || !double.TryParse(partes[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var segundos)) { continue; }
            var teclas = partes[0].Where(c => c == 'A' || c == 'D').Select(c => c == 'A' ? KeyCode.A : KeyCode.D).ToArray();
            for (int n = (int)Math.Round(segundos / Passo); n > 0; n--) { Engine.Frame(Passo, teclas); }
            Console.WriteLine(Estado());
        }
    }
}
