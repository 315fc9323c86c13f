// Stands in for the FIT SDK file SemicirclesConverter.java.
