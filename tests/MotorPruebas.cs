using UnityEngine;
using Xunit;

// El bucle del motor a través de los guiones: menú, espera de escena y destrucción temporizada.
public class MotorPruebas : Prueba
{
	[Fact]
	public void MenuPrincipalCargaElMapaConJugar()
	{
		Engine.Scenes["Menu"] = () => Con<eleccionMenu>();
		Engine.LoadLevel("Menu");
		Engine.Step();
		Assert.Equal(new[] { "", "Participar en concurso", "Jugar" }, System.Array.ConvertAll(Controles("Button"), b => b.Text));
		Pulsar(2);
		Assert.Equal("mapa", Application.loadedLevelName);
	}

	[Fact]
	public void TiempoEsperaCargaLaEscenaTrasSusSegundos()
	{
		tiempoEspera espera = Con<tiempoEspera>();
		espera.tiempo = 3;
		espera.escenas = "escenas";
		Engine.Run(2.9f);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("escenas", Application.loadedLevelName);
	}

	[Fact]
	public void DestroyThisTimedDesapareceTrasSuTiempo()
	{
		destroyThisTimed d = Con<destroyThisTimed>();
		d.destroyTime = 1;
		Engine.Run(0.9f);
		Assert.True(d.gameObject);
		Engine.Run(0.2f);
		Assert.False(d.gameObject);
	}
}
