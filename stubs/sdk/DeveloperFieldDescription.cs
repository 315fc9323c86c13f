// Stands in for the FIT SDK file DeveloperFieldDescription.cs.
