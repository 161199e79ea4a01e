public class GymSquat : GymExercise
{
}
