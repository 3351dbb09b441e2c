using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs the fight as a per-frame state machine: a 3 s intro, initiative, the player's magic menu or
/// flee, the enemy attack with a timed block, then victory or defeat.
/// </summary>
public class Batalha : MonoBehaviour {
	
	//referencias
	public PlayerBatalha p;
	public Inimigo i;
	
	//variaveis
	public float timerInicial;
	public bool iniciado;
	public bool fim;
	public bool ganhou;
	public GameObject vitoria;
	public GameObject derrota;
	public float time;
	public bool podeAtacar;
	public bool primeiro;
	public bool turnoPlayer;
	public int magiaSelecionada;
	public bool m1;
	public bool m2;
	public bool m3;
	public bool m4;
	public bool magiaAtivada1;
	public bool magiaAtivada2;
	public bool magiaAtivada3;
	public bool magiaAtivada4;
	
	
		
	//canvas magia
	public GameObject canvasMagia;
	public GameObject s1;
	public GameObject s2;
	public GameObject s3;
	public GameObject s4;
	public Slider sliderM1;
	public bool sliderDebug;
	public float multiplicadorSlider;
	public Slider sliderT2;
	public Slider sliderM2;
	public float timeMagia2;
	public float clickMagia2;
	public GameObject M3;
	public GameObject l1;
	public GameObject l2;
	public GameObject a1;
	public GameObject a2;
	public GameObject errou;
	public GameObject subir;
	public float acertos3;
	public float timerM3;
	public float timerM3Max;
	public float timeM3;
	public bool debugM3;
	public GameObject localInimigo;
	public GameObject ataqueInimigo;
	public float timerInimigo;
	public bool atacou;
	public GameObject defesa;
	public Animator animDefesa;
	public Animator animMagia;
	public Animator animAura;
	public Animator animChargi;
	public bool animD;
	public bool animM1;
	public bool animM2;
	public bool animM3;
	public bool animA;
	public bool animC;
	public bool animR;
	public bool animMorto;
	public bool animAtaque;
	public float timerRun;
	public Save s;
	
	void Start () {
		// idInimigo is never assigned here, so this prints 0.
		print(idInimigo);
		
		s=GameObject.Find("Save").GetComponent<Save>();
		
		//defesa dos mostro encontrando e desativando
		defesa=GameObject.Find("defesa");
		// Every Find must run before its object is deactivated, because GameObject.Find does not
		// return inactive objects.
		defesa.SetActive(false);
		//loca de instanciar o ataque dos mostros
		localInimigo = GameObject.Find("localInimigo");
		//load do prefab do ataque dos mostros
		ataqueInimigo = Resources.Load("ataque") as GameObject;
		
		//find do componente player
		p = GameObject.Find("PlayerBatalha").GetComponent<PlayerBatalha>();
		//find do componente inimigo
		i = GameObject.Find("Inimigo").GetComponent<Inimigo>();
		//find do animator do inimigo
		ai = GameObject.Find("Inimigo").GetComponent<Animator>();
		//find do compomente slider magia
		sliderM1 = GameObject.Find("SliderM1").GetComponent<Slider>();
		//find do compomente slider magia
		sliderT2 = GameObject.Find("SliderT2").GetComponent<Slider>();
		//find do compomente slider magia
		sliderM2 = GameObject.Find("SliderM2").GetComponent<Slider>();

		//find dos gameObjects da vitoria
		vitoria = GameObject.Find("vitoria");
		//find dos gameObjects da derrota
		derrota = GameObject.Find("derrota");
		//find gameObject magia
		M3 = GameObject.Find("M3");
		//find gameObject magia
		l1 = GameObject.Find("l1");
		//find gameObject magia
		l2 = GameObject.Find("l2");
		//find gameObject magia
		a1 = GameObject.Find("a1");
		//find gameObject magia
		a2 = GameObject.Find("a2");
		//find gameObject magia
		errou = GameObject.Find("errou");
		//load prefab magia
		subir = Resources.Load("bola") as GameObject;

		
		//oculta gameObject vitoria a derrota
		vitoria.SetActive(false);
		// These screens are hidden only after both have been found, because Find would miss them
		// once inactive.
		derrota.SetActive(false);
		//desativa magia
		M3.SetActive(false);
		//find ção magias
		canvasMagia = GameObject.Find("magia");
		//find slider de magia
		s1 = GameObject.Find("s1");
		s2 = GameObject.Find("s2");
		s3 = GameObject.Find("s3");
		s4 = GameObject.Find("s4");
		//deativa canvas magia
		canvasMagia.SetActive(false);
		//deativa slider
		s1.SetActive(false);
		s2.SetActive(false);
		s3.SetActive(false);
		s4.SetActive(false);
		//desativa sliders magia
		sliderM1.gameObject.SetActive (false);
		sliderT2.gameObject.SetActive (false);
		sliderM2.gameObject.SetActive (false);		
		//timer turno player
		time=-1;
		//define primeira magia como magia selecionada
		magiaSelecionada=1;

		//timer magia3
		timeM3=0;
		timerM3=0;
		//variavel do tempo que a bola aparecer topa
		timerM3Max=0.5f;
		//timer turno inimigo
		timerInimigo=-1;

		
	}
	public bool atakInimig;
	public bool mortoInimigo;
	Animator ai;
	int idInimigo;

	/// <summary>
	/// Animator parameters are pushed every frame from the bool flags, so animation state always
	/// follows the flags set by this class and by Animacao.
	/// </summary>
	void Update () {
		//animacao defesa
		animDefesa.SetBool("defesa",animD);
		//animacao Magia
		animMagia.SetBool("magia1", animM1);
		animMagia.SetBool("magia2", animM2);
		animMagia.SetBool("magia3", animM3);
		//animacao preparar magia
		animAura.SetBool("aura", animA);
		//animacao preparar magia player
		animChargi.SetBool("chargi", animA);
		//animacao correr apos run
		animChargi.SetBool("run2", animR);
		//animacao morte player
		animChargi.SetBool("morto", animMorto);
		//animacao ataque player por turno
		animChargi.SetBool("ataque", animAtaque);
		//animacao ataque Inimigo
		ai.SetInteger("id",i.i);
		//animacao morte inimigo
		ai.SetBool ("morte",mortoInimigo);
		//transicao ataques inimigo
		ai.SetBool ("ataque",atakInimig);
		
		//MENU MAGIAS
		//itens do menu ataque magia
		if(magiaSelecionada==1){s1.SetActive(true);}else{s1.SetActive(false);}
		if(magiaSelecionada==2){s2.SetActive(true);}else{s2.SetActive(false);}
		if(magiaSelecionada==3){s3.SetActive(true);}else{s3.SetActive(false);}
		if(magiaSelecionada==4){s4.SetActive(true);}else{s4.SetActive(false);}
		//ativa sliders magia se ela estiver ativada
		if(m1){sliderM1.gameObject.SetActive (true);}else{sliderM1.gameObject.SetActive (false);}
		//ativa sliders magia se ela estiver ativada
		if(m2){sliderM2.gameObject.SetActive (true);sliderT2.gameObject.SetActive (true);}else{sliderM2.gameObject.SetActive (false); sliderT2.gameObject.SetActive (false);}
		//ativa gameObject se a magia estiver ativada
		if(m3){M3.SetActive (true);}else{M3.SetActive (false);}

		//increment do timer inicial
		if(!iniciado&&primeiro){timerInicial+=Time.deltaTime;}
		if(timerInicial>=3){
			//3 se passarem trigger batalha
			iniciado=true;
		}
		
		//verifica iniciativa
		if(iniciado && primeiro){
			primeiro=false;
			
			// Ties go to the enemy, because only a strictly higher player initiative gives the
			// first turn; the enemy's 2 s wind-up then starts at once.
			if(p.iniciativa>i.iniciativa){turnoPlayer=true;}else{turnoPlayer=false;time=0;}
		}
		
		//turno do player
		if(time>=0){
			//se o timer for >=0 incrementa o timer de time
			time+=Time.deltaTime;
		}
		
		//funcao paara a magia
		if(turnoPlayer && !primeiro && !magiaAtivada1 && !magiaAtivada2 && !magiaAtivada3 && !magiaAtivada4 && !fim){
			//se for o turno do player, o canvas de aparece
			canvasMagia.SetActive(true);
			//timer para a volta do controle do player
			if(time>=3){
				podeAtacar=true;
				//se ultrapassarem 3 segundos reinicia time
				time=-1;

			}
			//magias
			//selecao
			if(Input.GetKeyDown(KeyCode.A)){
				magiaSelecionada++;
				//a cada clique seleciona a proxima magia
				if(magiaSelecionada>4){magiaSelecionada=1;}
				
			}
			// Exactly one magiaAtivada flag is set, and the chosen magic's score is reset before
			// its mini-game starts.
			if(Input.GetKeyDown(KeyCode.D)){
				//verifica se a magia esta
				if(magiaSelecionada==1){
					magiaAtivada1=true;
					multiplicadorSlider=1;
				}
				else{magiaAtivada1=false;}
				if(magiaSelecionada==2){
					magiaAtivada2=true;
					clickMagia2=0;
				}
				else{ magiaAtivada2=false;}
				if(magiaSelecionada==3){
					magiaAtivada3=true;
					acertos3=0;
				}
				else{ magiaAtivada3=false;}
				if(magiaSelecionada==4){magiaAtivada4=true;}else{
					magiaAtivada4=false;
				}
			}
		}
		else{
			//oculta canvas magia quando for o turno do inimigo
			canvasMagia.SetActive(false);
		}
		//magia1
		if(magiaAtivada1){
			animA = true;
			m1=true;
			//rotaciona o slider pra esq e pra direita
			if(sliderM1.value==1){sliderDebug = false;}
			if(sliderM1.value==0){sliderDebug = true;}
			if(sliderDebug){sliderM1.value+=Time.deltaTime*multiplicadorSlider;}else{sliderM1.value-=Time.deltaTime*multiplicadorSlider;}
			//quando clicar
			if(Input.GetKeyDown(KeyCode.A)){
				// A hit in the centre band (0.4 to 0.6) speeds the slider up by a third and keeps
				// the magic going. Any other press casts it with the multiplier built so far: 1
				// plus 0.333 per hit, so three hits give about 2.
				if(sliderM1.value>.4&&sliderM1.value<.6){
					//aumenta o multiplicador se acertar a magia no centro
					multiplicadorSlider+=(.333f);
				}
				//desativa a magia apos utilizar
				else{magiaAtivada1=false;Magia1();}
			}
		}
		else{//desativa a magia quando nao for mais o turno do player
			m1=false;}
		//magia2
		if(magiaAtivada2){
			animA = true;
			m2=true;
			//aumenta a barra branca conforme o passar do tempo
			timeMagia2+=Time.deltaTime;
			// The white bar fills over 5 s, and the red bar is full at 35 presses.
			sliderT2.value=timeMagia2/5;
			//aumennta o valor da magia vermelha conforme os cliques
			sliderM2.value=clickMagia2/35;
			//a cada clique aumenta o valor da barra vermelha
			if(Input.GetKeyDown(KeyCode.A)){clickMagia2++;}
			//se a barra preencher, para de contar e calcula o valor da magia
			if(timeMagia2>=5){
				//verifica se o valor foi em 0 e 20 (minimo)
				if(clickMagia2<=20){magiaAtivada2=false;Magia2(.5f);timeMagia2=0;clickMagia2=0;}
				//verifica se o valor foi entre o minimo e o maximo 21/24(area de acerto)
				if(clickMagia2>20 && clickMagia2<25){magiaAtivada2=false;Magia2(1);timeMagia2=0;clickMagia2=0;}
				//verifica se o valor foi entre 25 e 34(maximo)
				if(clickMagia2>=25 && clickMagia2<35){magiaAtivada2=false;Magia2(1.5f);timeMagia2=0;clickMagia2=0;}
				//verifica se o valor foi 35 ou mais (super maximo)
				if(clickMagia2>=35){magiaAtivada2=false;Magia2(2f);timeMagia2=0;clickMagia2=0;}
			}
		}
		else{
			m2=false;}
		//magia3
		//prepara magia
		if(magiaAtivada3){
			animA = true;
			m3=true;
			//timer magia3
			timeM3+=Time.deltaTime;
			//se ativar a magia
			if(timeM3>=5){
				//reinicia valores
				timeM3=0;
				debugM3=false;
				timerM3Max=.5f;
				magiaAtivada3=false;
				//aplica os danos
				if(acertos3<15){this.Magia3(.5f);}
				if(acertos3>=15 &&acertos3<18){this.Magia3(1f);}
				if(acertos3>=18 &&acertos3<21){this.Magia3(1f);}
				if(acertos3>=21 &&acertos3<24){this.Magia3(1.5f);}
				if(acertos3>=24 &&acertos3<27){this.Magia3(2f);}
				if(acertos3>=27){this.Magia3(2.5f);}
			}
			//timer pra subir bola
			timerM3+=Time.deltaTime;
			//se o timer for igual ao timer da bola
			if(timerM3>timerM3Max){
				//ativa debug
				debugM3=true;
				//reinicia timer
				timerM3=0;
				//randon dos spauns de bola
				int t = Random.Range(1, 3);
				//spaun bola l1
				if(t==1){Instantiate(subir,l1.transform.position, l1.transform.rotation);}
				//spaun bola l2
				if(t==2){Instantiate(subir,l2.transform.position, l2.transform.rotation);}
			}
			//verifica se o erroutem uma bola
			if(magiaAtivada3 && errou.GetComponent<Magia3Alvo>().errado){
				//termina magia
				//reinicia valores
				timeM3=0;
				debugM3=false;
				timerM3Max=.5f;
				magiaAtivada3=false;
				if(acertos3<15){this.Magia3(.5f);}
				if(acertos3>=15 &&acertos3<18){this.Magia3(1f);}
				if(acertos3>=18 &&acertos3<21){this.Magia3(1f);}
				if(acertos3>=21 &&acertos3<24){this.Magia3(1.5f);}
				if(acertos3>=24 &&acertos3<27){this.Magia3(2f);}
				if(acertos3>=27){this.Magia3(2.5f);}
			}
			
			//reage ao clique A
			if(magiaAtivada3 && Input.GetKeyDown(KeyCode.A) && debugM3){
				//verifica l1 para ativar
				if(a1.GetComponent<Magia3Alvo>().ativo){
					//dimininui time da bola
					if(timerM3Max>.2f){timerM3Max-=.02f;}
					//incrementa o contador de acertos
					acertos3++;
					//destroi a bola
					if (a1.GetComponent<Magia3Alvo>().bola){Destroy(a1.GetComponent<Magia3Alvo>().bola);}
				}
				//acertou nenhuma bola
				if(!a1.GetComponent<Magia3Alvo>().ativo){
					//termina a magia
					//reinicia valores
					timeM3=0;
					debugM3=false;
					timerM3Max=.5f;
					magiaAtivada3=false;
					//calcula o dano
					if(acertos3<15){this.Magia3(.5f);}
					if(acertos3>=15 &&acertos3<18){this.Magia3(1f);}
					if(acertos3>=18 &&acertos3<21){this.Magia3(1f);}
					if(acertos3>=21 &&acertos3<24){this.Magia3(1.5f);}
					if(acertos3>=24 &&acertos3<27){this.Magia3(2f);}
					if(acertos3>=27){this.Magia3(2.5f);}
				}
			}
			//reage ao clique D
			if(magiaAtivada3 && Input.GetKeyDown(KeyCode.D) && debugM3){
				//verifica l2 para ativar
				if(a2.GetComponent<Magia3Alvo>().ativo){
					//dimininui time da bola
					if(timerM3Max>.2f){timerM3Max-=.02f;}
					//incrementa o contador de acertos
					acertos3++;
					//destroi a bola
					if (a2.GetComponent<Magia3Alvo>().bola){Destroy(a2.GetComponent<Magia3Alvo>().bola);}
				}
				//acertou nenhuma bola
				if(!a2.GetComponent<Magia3Alvo>().ativo){
					//termina a magia
					//reinicia valores
					timeM3=0;
					debugM3=false;
					timerM3Max=.5f;
					magiaAtivada3=false;
					//calcula o dano
					if(acertos3<15){this.Magia3(.5f);}
					if(acertos3>=15 &&acertos3<18){this.Magia3(1f);}
					if(acertos3>=18 &&acertos3<21){this.Magia3(1f);}
					if(acertos3>=21 &&acertos3<24){this.Magia3(1.5f);}
					if(acertos3>=24 &&acertos3<27){this.Magia3(2f);}
					if(acertos3>=27){this.Magia3(2.5f);}
				}
			}
		}
		else{
			//desativa a animacao quando nao e o turno do player
			m3=false;
			timeM3=0;}
		//magia4
		if(magiaAtivada4){
			//ativa a magia
			timerRun+=Time.deltaTime;
			//gira o player
			p.transform.eulerAngles = new Vector3(0, 180);
			//ativa as animacoes da magia 4
			animR=true;
			m4=true;
			//random para o flee ser bem sucedido 1 em 5 chances
			int rF= Random.Range(1,6);
			//verifica se o flee foi bem sucedido
			if(timerRun>=3){
				//se for vai para o mundo
				if(rF==5){
					//volta o player a posicao inicial
					p.transform.eulerAngles = new Vector3(0, 0);
					//reinicia valores
					timerRun=0;
					animR=false;
					Application.LoadLevel("mundo");
				}
				//se nao for um batalha acontece normalmente
				else{
					//volta o player a posicao inicial
					p.transform.eulerAngles = new Vector3(0, 0);
					//reinicia valores
					timerRun=0;
					animR=false;
					magiaAtivada4=false;
					Magia4();
				}
			}
		}
		else{
			//desativa as animacoes quando nao e turno do player
			m4=false;}
		//standby turno inimigo
		
		if(!turnoPlayer && !primeiro && !fim){
			// The enemy attack animation stays on until the 2 s wind-up ends and podeAtacar is
			// set.
			atakInimig = true;
			//ativa timer de turno do inimigo
			if(time>=2){
				//volta o turno do player no tempo 2
				podeAtacar=true;time=-1;timerInimigo=-1;
			}

			if(podeAtacar){
				//desativa a animacao de ataque do inimigo
				atakInimig = false;
				//verifica se ja foi acionado o ataque
				if(!atacou){
					//ativa a defesa
					defesa.SetActive(true);
					Instantiate(ataqueInimigo,localInimigo.transform.position, localInimigo.transform.rotation);
					atacou = true;
				}
				//verifica se o ataque do inimigo bateu na defesa
				if(Input.GetKeyDown(KeyCode.A)&&defesa.GetComponent<Defesa>().defesa){
					animD=true;
					//destroi o ataque do inimigo
					Destroy(defesa.GetComponent<Defesa>().tiro);
					//timer de transicao de turno
					timerInimigo=0;
					//desativa a defesa
					defesa.SetActive(false);
				}
				//se nao mata o player, enquanto a defesa aparece
				if(Input.GetKeyDown(KeyCode.A)&&defesa.activeSelf&&!defesa.GetComponent<Defesa>().defesa){
					//desativa defesa
					defesa.SetActive(false);
					p.morto=true;
				}
				//transicao de turno
				//verifica se foi ativado
				if(timerInimigo>=0){
					//incrementa timer
					timerInimigo+=Time.deltaTime;
				}
				//desativa a defesa quando acabar o tempo
				if(timerInimigo>2){
					//volta o controle para o player
					InimigoDefesa();timerInimigo=-1;}
			}
			}
		else{//se nao for o turno do inimigo desativa a defesa
			defesa.SetActive(false);
		}
		
		//morte
		if(i.hp<=0){
			fim = true;
			ganhou=true;
			mortoInimigo = true;
		}
		if(p.morto){
			animMorto = true;
			fim=true;
			ganhou=false;
			// On defeat the saved world position is moved to a fixed spot, so the player returns
			// there in the world scene.
			s.localPlayer=new Vector3(0,-1.38f,0);}
        //fim de jogo se vitoria ou derrota
        if(fim){
			//e verifica se o player ganhou
			if(ganhou){
				vitoria.SetActive(true);
				derrota.SetActive(false);
				if(Input.GetKeyDown(KeyCode.D)){
					Application.LoadLevel("mundo");
				}
			}
			else{
				derrota.SetActive(true);
				vitoria.SetActive(false);
				//gera o game over se perder o boss level
				if(Input.GetKeyDown(KeyCode.D)){
					// Losing the boss fight ends the game; losing any other fight returns to the
					// world.
					if(s.boss){
						Application.LoadLevel("gameOver");
					}
					else{
						Application.LoadLevel("mundo");
					}}
			}
		}
	}
	
	public void PlayerAtaca(){
		podeAtacar=false;turnoPlayer=false;time=0;
	}
	public void Magia1(){
		animAtaque=true;
		animM1=true;
		animA = false;
		// Damage is the player's attack times the centre-hit multiplier. Resetting time to 0
		// starts the enemy's 2 s wind-up.
		i.hp-=p.ataque*multiplicadorSlider;podeAtacar=false;turnoPlayer=false;time=0;
	}
	public void Magia2(float m){
		animAtaque=true;
		animM2=true;
		animA = false;
		i.hp-=p.ataque*m;podeAtacar=false;turnoPlayer=false;time=0;
	}
	public void Magia3(float m){
		animAtaque=true;
		animM3=true;
		animA = false;
		i.hp-=p.ataque*m;podeAtacar=false;turnoPlayer=false;time=0;
	}
	public void Magia4(){
		podeAtacar=false;turnoPlayer=false;time=0;
	}
	
	public void InimigoAtaca(){
		podeAtacar=false;turnoPlayer=true;time=0;
	}
	public void InimigoDefesa(){
		atacou=false;podeAtacar=false;turnoPlayer=true;time=0;
	}
	
}
