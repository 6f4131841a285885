// Stand-in for DYH.Source, a library of the code's maker that can't be had here. Nothing of it is
// called, so it only declares the namespace that src/MainController.________.cs imports.
namespace DYH.Source
{
}
