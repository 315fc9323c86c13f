// Stands in for the FIT SDK file DeveloperField.cs.
