/*
 * Shows one of twelve assigned textures on this object's GUITexture, chosen by a life count. The
 * count comes in as an untyped object and is compared using Boo runtime equality. Main puts
 * someTexture10 on screen, and each later vidasJugadores call replaces it.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class GuiTexture : MonoBehaviour
{
	public Texture2D someTexture;
	
	public Texture2D someTexture1;
	
	public Texture2D someTexture2;
	
	public Texture2D someTexture3;
	
	public Texture2D someTexture4;
	
	public Texture2D someTexture5;
	
	public Texture2D someTexture6;
	
	public Texture2D someTexture7;
	
	public Texture2D someTexture8;
	
	public Texture2D someTexture9;
	
	public Texture2D someTexture10;
	
	public Texture2D someTexture11;
	
	/// <summary>
	/// The checks run in order from 1 to 11, and the first one that matches wins. For example,
	/// vidas 3 shows someTexture3.
	/// </summary>
	public virtual void vidasJugadores(System.Object vidas)
	{
		if (RuntimeServices.EqualityOperator(vidas, 1))
		{
			this.guiTexture.texture = this.someTexture1;
		}
		else
		{
			if (RuntimeServices.EqualityOperator(vidas, 2))
			{
				this.guiTexture.texture = this.someTexture2;
			}
			else
			{
				if (RuntimeServices.EqualityOperator(vidas, 3))
				{
					this.guiTexture.texture = this.someTexture3;
				}
				else
				{
					if (RuntimeServices.EqualityOperator(vidas, 4))
					{
						this.guiTexture.texture = this.someTexture4;
					}
					else
					{
						if (RuntimeServices.EqualityOperator(vidas, 5))
						{
							this.guiTexture.texture = this.someTexture5;
						}
						else
						{
							if (RuntimeServices.EqualityOperator(vidas, 6))
							{
								this.guiTexture.texture = this.someTexture6;
							}
							else
							{
								if (RuntimeServices.EqualityOperator(vidas, 7))
								{
									this.guiTexture.texture = this.someTexture7;
								}
								else
								{
									if (RuntimeServices.EqualityOperator(vidas, 8))
									{
										this.guiTexture.texture = this.someTexture8;
									}
									else
									{
										if (RuntimeServices.EqualityOperator(vidas, 9))
										{
											this.guiTexture.texture = this.someTexture9;
										}
										else
										{
											if (RuntimeServices.EqualityOperator(vidas, 10))
											{
												this.guiTexture.texture = this.someTexture10;
											}
											else
											{
												if (RuntimeServices.EqualityOperator(vidas, 11))
												{
													this.guiTexture.texture = this.someTexture11;
												}
												else
												{
													// Any value outside 1 to 11, such as 0 or 12, falls
													// through to someTexture.
													this.guiTexture.texture = this.someTexture;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
	
	public virtual void Main()
	{
		this.guiTexture.texture = this.someTexture10;
	}
}
