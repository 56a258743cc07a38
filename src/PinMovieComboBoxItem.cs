namespace Ralnetec.ZALBEVIO
{
	/// <summary>
	/// Baut ein sortierbares Item fuer PinMovie zusammen
	/// </summary>
	public class PinMovieComboBoxItem : TimestampComboBoxItem
	{
		protected PinMovie _movie;

		/// <summary>
		/// Erstellt ein PinMovieComboBoxItem. Den Text kann man nicht direkt setzen
		/// </summary>
		/// <param name="movie">die Aufnahme</param>
		public PinMovieComboBoxItem(PinMovie movie)
		{
			// The movie is kept by reference, so Text reflects later renames.
			_movie = movie;
		}
		/// <summary>
		/// die Aufnahme
		/// </summary>
		public PinMovie Movie { get { return _movie; } }
		/// <summary>
		/// Zeigt in der Combo-Box diesen Text an
		/// </summary>
		public string Text { get { return _movie.Name; } }
		/// <summary>
		/// Returns the base result unchanged; Text is not used here.
		/// </summary>
		public override string ToString()
		{
			return base.ToString();
		}
	}
}
