using UnityEngine;
using Xunit;

public class RaceTests : Scene
{
	[Fact]
	public void AccelerateDrivesTheFrontWheelsOfTheKeptCar()
	{
		Add<EasyTouch>("EasyTouch");
		Car(1);
		PlayerCar_Script car = Car(0);
		Add<acc>("acc");
		Frames();
		Frame(new Vector2(700, 100));
		Assert.Equal(600f / 4 * 10 / 1.5f, car.FrontLeftWheel.motorTorque, 3);
		Assert.Equal(600f / 4 * 10 / 1.5f, car.FrontRightWheel.motorTorque, 3);
	}

	[Fact]
	public void BrakeHoldsAllFourWheelsAndTakesTheTorqueAway()
	{
		Add<EasyTouch>("EasyTouch");
		PlayerCar_Script car = Car(0);
		car.FrontLeftWheel.motorTorque = car.FrontRightWheel.motorTorque = 500;
		Add<@break>("break");
		Frames();
		Frame(new Vector2(100, 100));
		Assert.Equal(0, car.FrontLeftWheel.motorTorque);
		Assert.Equal(0, car.FrontRightWheel.motorTorque);
		foreach (WheelCollider wheel in new[] { car.FrontLeftWheel, car.FrontRightWheel, car.RearLeftWheel, car.RearRightWheel })
			Assert.Equal(100, wheel.brakeTorque);
	}
}
